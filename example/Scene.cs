// A scene's part: puts a script from src/ on an object of its own and fills each of its public
// references that is still empty with a fresh, active object named after the field, as the
// Inspector would have set it. Arrays get 40 elements, enough for every index the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	// Every object made here, the scripts' own and their references.
	public static readonly List<GameObject> Made = new List<GameObject>();

	static readonly Type[] References = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Slider), typeof(InputField), typeof(AudioSource), typeof(Animation), typeof(Collider), typeof(Sprite) };

	public static T Add<T>() where T : MonoBehaviour => (T)Add(typeof(T));

	public static MonoBehaviour Add(Type script)
	{
		var behaviour = (MonoBehaviour)((GameObject)Make(typeof(GameObject), script.Name)).AddComponent(script);
		foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(behaviour) == null))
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
		return behaviour;
	}

	static UnityEngine.Object Make(Type type, string name)
	{
		if (type == typeof(Sprite))
		{
			return new Sprite { name = name };
		}
		var made = new GameObject(name);
		Made.Add(made);
		return type == typeof(GameObject) ? made : (UnityEngine.Object)made.AddComponent(type);
	}
}
