// Stand-in for the Anima2D package (Anima2D.SpriteMeshAnimation, Pose): keeps the chosen sprite index;
// there are no sprite meshes or bones here.
namespace Anima2D
{
    public class SpriteMeshAnimation : UnityEngine.MonoBehaviour
    {
        public int spriteIndex { get; set; }
    }

    public class Pose : UnityEngine.Object { }
}
