// Plays Unity's part for one page: builds it as its scene would, then calls Awake, Start and one
// Update by name, and prints its labels. Usage: dotnet run -- <page class> [drop-down option]
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Builds the page with a new Text in each Text field, a new Dropdown in each Dropdown field and
    /// its dictionary (by default dictionaries/&lt;page&gt;.xml beside the program), then runs
    /// Awake, Start and one Update.
    /// </summary>
    public static MonoBehaviour Open(string page, string dictionaryText = null)
    {
        Type type = typeof(Scene).Assembly.GetType(page, true);
        MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(type);
        foreach (FieldInfo field in type.GetFields())
        {
            if (field.FieldType == typeof(Text)) field.SetValue(component, new Text());
            if (field.FieldType == typeof(Dropdown)) field.SetValue(component, new Dropdown());
        }
        dictionaryText ??= Dictionary(page);
        type.GetField("dictionary").SetValue(component, new TextAsset(dictionaryText));
        Call(component, "Awake");
        Call(component, "Start");
        Call(component, "Update");
        return component;
    }

    /// <summary>The page's shipped dictionary: dictionaries/&lt;page&gt;.xml beside the program.</summary>
    public static string Dictionary(string page)
    {
        return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dictionaries", page + ".xml"));
    }

    /// <summary>Calls the page's method of that name, where it has one, as Unity does.</summary>
    public static void Call(MonoBehaviour page, string method)
    {
        page.GetType().GetMethod(method, Members, Type.EmptyTypes)?.Invoke(page, null);
    }

    static void Print(MonoBehaviour page)
    {
        foreach (FieldInfo field in page.GetType().GetFields())
        {
            if (field.FieldType == typeof(Text)) Console.WriteLine(field.Name + ": " + ((Text)field.GetValue(page)).text);
        }
    }

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: dotnet run -- <page class> [drop-down option]");
            return 1;
        }
        MonoBehaviour page = Open(args[0]);
        Print(page);
        if (args.Length > 1)
        {
            // The drop-down has one option a language element, so only those can be clicked.
            int languages = ((ICollection)page.GetType().GetField("languages", Members).GetValue(page)).Count;
            if (!int.TryParse(args[1], out int option) || option < 0 || option >= languages)
            {
                Console.Error.WriteLine("the drop-down's options are 0 to " + (languages - 1));
                return 1;
            }
            // A click on option n of the drop-down: its value changes and the bound handler runs.
            foreach (FieldInfo field in page.GetType().GetFields())
            {
                if (field.FieldType == typeof(Dropdown)) ((Dropdown)field.GetValue(page)).value = option;
            }
            Call(page, "ValueChangeCheck");
            Call(page, "Update");
            Print(page);
        }
        return 0;
    }
}
