/*
 * Exposes particle-effect hooks with empty bodies, plus its own isParticle flag.
 */
using UnityEngine;

public class GachaParticleManager : MonoBehaviour
{
	public void ParticleOn()
	{
	}

	public void GachaRollEfxOn()
	{
	}

	public void GachaResultEfxOn()
	{
	}

	public bool isParticle;
}
