// Stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public class Transform { public Vector3 localEulerAngles; }

    public class GameObject
    {
        public bool active = true;
        public Transform transform = new Transform();
        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public void SendMessage(string method, object value) => GetType().GetMethod(method)?.Invoke(this, new[] { value });
    }

    public class MonoBehaviour : Component { }
}
