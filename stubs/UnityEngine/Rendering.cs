// A plain stand-in for the Unity engine's cameras, meshes, art and animation: nothing is drawn.
// A mesh is only its bounds, and a clip is two keys of local position.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, farClipPlane = 1000f;

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = MathF.Tan(fieldOfView * MathF.PI / 360f), aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((2f * position.x / Screen.width - 1f) * tan * aspect, (2f * position.y / Screen.height - 1f) * tan, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class Canvas : Behaviour
    {
        public Vector2 renderingDisplaySize => new Vector2(Screen.width, Screen.height);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
        public Mesh sharedMesh => mesh;
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }

    public class Mesh : Object
    {
        public Bounds bounds;
    }

    public class Material : Object { }

    public class Sprite : Object { }

    public class Animation : Behaviour { }

    public class AnimationClip : Object
    {
        public float length;
        // The clip's two keys of localPosition, at time 0 and at length.
        public Vector3 firstKey, lastKey;

        public void SampleAnimation(GameObject go, float time) =>
            go.transform.localPosition = Vector3.Lerp(firstKey, lastKey, length > 0 ? time / length : 1f);
    }
}
