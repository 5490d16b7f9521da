/*
 * Keeps one instance of each ModelBase subclass, creates and initializes it on first request,
 * reuses it afterwards, and disposes all of them together.
 */
using System;
using System.Collections.Generic;

public class ModelManager
{
    public static Dictionary<Type, ModelBase> models = new Dictionary<Type, ModelBase>();

    private static ModelManager instance;
    public static ModelManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ModelManager();
            }
            return instance;
        }
    }

    public T Get<T>() where T :ModelBase, new()
    {
        Type type = typeof(T);
        ModelBase model;
        // The dictionary is static, so every ModelManager shares one cache. After Dispose clears
        // it, the next Get builds and initializes a fresh model.
        if (!models.TryGetValue(type, out model))
        {
            model = new T();
            model.Init();
            models.Add(type, model);
        }
        return model as T;
    }

    public void Dispose()
    {
        foreach (var item in models)
        {
            item.Value.Dipsose();
        }
        models.Clear();
    }
}

public class ModelBase
{
    public virtual void Init()
    { 
    
    }
    public virtual void Dipsose()
    {

    }
}
