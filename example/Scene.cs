// The scene, built in code as the engine would load it, since no engine runs here: each public
// reference of a script gets an object of its own, named after the field.
using System;
using System.Reflection;
using AnimationOrTween;
using UnityEngine;

public static class Scene
{
    // A new active object holding T, with its references filled.
    public static T add<T>(string name) where T : Component, new()
    {
        T c = new GameObject(name).AddComponent<T>();
        fill(c);
        return c;
    }

    // A script of a type known only at run time, added as AddComponent<T> adds it.
    public static Component add(GameObject holder, Type type)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(holder, null);
    }

    // A tween on the holder that closes the page.
    public static scalePageTween closer(GameObject holder, scalePageTween page)
    {
        scalePageTween close = holder.AddComponent<scalePageTween>();
        close.tweenTarget = page.gameObject;
        close.playDirection = Direction.Reverse;
        close.disableWhenFinished = DisableCondition.DisableAfterReverse;
        return close;
    }

    public static void fill(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(c) == null)
            {
                f.SetValue(c, make(f.FieldType, f.Name));
            }
        }
    }

    // Plain objects are hidden and carry an Animator; pages are hidden and scale in and out.
    static object make(Type type, string name)
    {
        if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
        {
            Array all = Array.CreateInstance(type.GetElementType(), 16);
            for (int i = 0; i < all.Length; i++)
            {
                all.SetValue(make(type.GetElementType(), name + i), i);
            }
            return all;
        }
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        if (type == typeof(Transform))
        {
            return new GameObject(name).transform;
        }
        if (type == typeof(GameObject))
        {
            GameObject obj = new GameObject(name);
            obj.AddComponent<Animator>();
            obj.SetActive(false);
            return obj;
        }
        if (!typeof(Component).IsAssignableFrom(type))
        {
            return null;
        }
        GameObject holder = new GameObject(name);
        Component c = add(holder, type);
        if (c is scalePageTween page)
        {
            page.tweenTarget = holder;
            page.ifDisabledOnPlay = EnableCondition.EnableThenPlay;
            page.disableWhenFinished = DisableCondition.DisableAfterReverse;
            holder.SetActive(false);
        }
        fill(c);
        return c;
    }
}
