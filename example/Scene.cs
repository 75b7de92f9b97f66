// A scene's part: puts scripts from src/ and stand-in components on an object of its own and fills
// each script's public references that are still empty with a fresh, active object named after the
// field, as the Inspector would have set it. Arrays get 40 elements, enough for every index the
// scripts use.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	static readonly Type[] References = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Slider), typeof(InputField), typeof(AudioSource), typeof(Animation), typeof(Collider), typeof(Sprite) };

	public static T Add<T>() where T : MonoBehaviour => (T)Add(typeof(T));

	public static MonoBehaviour Add(Type script) => (MonoBehaviour)Add(script.Name, script)[0];

	public static Component[] Add(string name, params Type[] types)
	{
		var made = new GameObject(name);
		Component[] components = types.Select(made.AddComponent).ToArray();
		foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
		{
			Fill(behaviour);
		}
		return components;
	}

	static void Fill(MonoBehaviour behaviour)
	{
		foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(behaviour) == null))
		{
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			if (!References.Contains(type))
			{
				continue;
			}
			if (field.FieldType.IsArray)
			{
				Array array = Array.CreateInstance(type, 40);
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(Make(type, field.Name + i), i);
				}
				field.SetValue(behaviour, array);
			}
			else
			{
				field.SetValue(behaviour, Make(type, field.Name));
			}
		}
	}

	static UnityEngine.Object Make(Type type, string name)
	{
		if (type == typeof(Sprite))
		{
			return new Sprite { name = name };
		}
		var made = new GameObject(name);
		return type == typeof(GameObject) ? made : (UnityEngine.Object)made.AddComponent(type);
	}
}
