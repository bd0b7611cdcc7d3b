/*
 * Delivers named notifications to registered components one frame late. A lazily created shared
 * default center keeps observer lists by name, and posting queues a delivery closure. Each Update
 * runs the closures queued before it started, calling the method of that name on each observer
 * through SendMessage.
 */
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
    static NotificationCenter defaultCenter;
    Dictionary<string, List<Component>> observers = new();
    Queue<System.Action> posted = new();

    public static NotificationCenter DefaultCenter()
    {
        if(defaultCenter == null)
        {
            defaultCenter = new GameObject().AddComponent<NotificationCenter>();
        }
        return defaultCenter;
    }

    public virtual void AddObserver(Component observer, string name)
    {
        // TryAdd leaves an existing list in place; adding the same observer twice delivers to it
        // twice.
        observers.TryAdd(name, new List<Component>());
        observers[name].Add(observer);
    }

    // Only queues: the observers get it in the next Update.
    public virtual void AsynPostNotification(Component sender, string name, System.Object data)
    {
        posted.Enqueue(() =>
        {
            foreach(Component observer in observers.GetValueOrDefault(name, new List<Component>()))
            {
                observer.SendMessage(name, data);
            }
        });
    }

    public virtual void Update()
    {
        // Posts made while delivering wait for the next frame.
        for(int count = posted.Count; count > 0; count--)
        {
            posted.Dequeue()();
        }
    }
}
