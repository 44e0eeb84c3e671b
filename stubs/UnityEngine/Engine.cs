// Stand-in for the Unity engine: input, screen, physics, rendering and the device camera.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The host sets the axes, the pointer and the press for each frame.
    /// </summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    public static class Screen
    {
        public static int width, height;
    }

    /// <summary>
    /// A body of mass 1; a force acts for one physics step of 0.02.
    /// </summary>
    public class Rigidbody : Component
    {
        public float maxAngularVelocity, drag;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force * 0.02f;
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Moves each active body of the scene by its velocity and slows it by its drag.
        /// </summary>
        public static void Simulate(float step)
        {
            foreach (GameObject gameObject in GameObject.scene)
            {
                Rigidbody body = gameObject.GetComponent<Rigidbody>();
                if (body != null && gameObject.activeSelf)
                {
                    body.transform.position += body.velocity * step;
                    body.velocity *= System.Math.Max(0f, 1f - body.drag * step);
                }
            }
        }
    }

    public class Camera : Component
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Texture
    {
    }

    /// <summary>
    /// The device camera; Stop() is for a host, as when another app takes the camera.
    /// </summary>
    public class WebCamTexture : Texture
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// On an overlay canvas the local point is the screen point less the rect's screen position.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public RectTransform rectTransform => transform as RectTransform;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera enterEventCamera;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
