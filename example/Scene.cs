// Plays the host's part: the scene Unity would load, with every script of src/ on an object of
// its own and every inspector field filled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    private static readonly string[] ModelTags = { "Kelp", "Kina", "Crayfish", "Fisher" };

    public readonly Dictionary<string, MonoBehaviour> Scripts = new Dictionary<string, MonoBehaviour>();

    public T Get<T>() where T : MonoBehaviour
    {
        return (T)Scripts[typeof(T).Name];
    }

    public static Scene Build()
    {
        Scene scene = new Scene();
        foreach (Type type in typeof(CanvasController).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
        {
            scene.Scripts[type.Name] = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        }

        // Prefabs are not in the scene: their objects sit under one inactive object.
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);

        foreach (MonoBehaviour script in scene.Scripts.Values)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string name = script.GetType().Name + "." + field.Name;
                if (field.FieldType == typeof(GameObject))
                {
                    // A marker's object: no marker is tracked at start.
                    GameObject target = new GameObject(name);
                    target.AddComponent<Canvas>().enabled = false;
                    target.AddComponent<Renderer>().enabled = false;
                    field.SetValue(script, target);
                }
                else if (field.FieldType.IsArray)
                {
                    field.SetValue(script, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                }
                else if (scene.Scripts.TryGetValue(field.FieldType.Name, out MonoBehaviour other))
                {
                    field.SetValue(script, other);
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    Component component = new GameObject(name).AddComponent(field.FieldType);
                    if (field.Name.EndsWith("Prefab"))
                    {
                        component.gameObject.tag = "Popup";
                        component.transform.SetParent(prefabs.transform);
                    }
                    field.SetValue(script, component);
                }
            }
        }

        // GhostPossitioner sits on an object drawn with the wall's material.
        scene.Get<GhostPossitioner>().gameObject.AddComponent<Renderer>().sharedMaterial = new Material();

        // The food web's models.
        foreach (string tag in ModelTags)
        {
            for (int i = 1; i <= 4; i++)
            {
                new GameObject(tag + i).tag = tag;
            }
        }
        return scene;
    }
}
