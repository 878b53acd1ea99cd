// A plain stand-in for the Unity engine, which is not rebuilt here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Color32(byte r, byte g, byte b, byte a);

public class GameObject
{
	internal readonly List<Component> components = [];
	public readonly Transform transform;
	public bool activeSelf { get; private set; } = true;
	public GameObject() { transform = AddComponent<Transform>(); }
	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		// No Awake is called here, unlike Unity.
		components.Add(new T { gameObject = this });
		return (T)components[^1];
	}

	public void SendMessage(string methodName) => components.ForEach(component => component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null));
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(component => component is T);
}

public class MonoBehaviour : Component { }

public class Transform : Component, IEnumerable
{
	readonly List<Transform> children = [];
	Transform parent;
	public Vector3 localScale = new(1, 1, 1);
	public int childCount => children.Count;
	public Vector3 lossyScale => parent == null ? localScale : new(localScale.x * parent.lossyScale.x, localScale.y * parent.lossyScale.y, localScale.z * parent.lossyScale.z);
	/// <summary>
	/// Unity's SetParent by default changes localScale to keep the world scale, but this stub
	/// leaves localScale as it was.
	/// </summary>
	public void SetParent(Transform newParent) { parent = newParent; newParent.children.Add(this); }
	public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class ParticleSystem : Component
{
	Particle[] particles = [];
	public float startSize = 1;
	public bool enableEmission = true;
	public int particleCount => particles.Length;
	public void GetParticles(Particle[] buffer) => particles.CopyTo(buffer, 0);
	public void SetParticles(Particle[] buffer, int size) => particles = buffer[..size];
	public struct Particle { public Color32 color; }
}
