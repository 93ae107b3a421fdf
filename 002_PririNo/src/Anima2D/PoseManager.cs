/*
 * Unity component that keeps a list of Pose objects, saved with the object but hidden from the
 * Inspector.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

namespace Anima2D
{
	[TokenAttribute(Token="0x2000080")]
	public class PoseManager : MonoBehaviour
	{
		[FieldOffsetAttribute(Offset="0xC"), UnityEngine.SerializeField, UnityEngine.HideInInspector]
		[TokenAttribute(Token="0x4000410")]
		private List<Pose> m_Poses;
	}
}
