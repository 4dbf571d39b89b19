using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine, fresh progress and the start's scenes registered.</summary>
public abstract class Base
{
	static Dictionary<FieldInfo, object> estaticos;

	protected Base()
	{
		// The scripts' static fields start as at a fresh start of the program.
		if (estaticos == null)
		{
			estaticos = new Dictionary<FieldInfo, object>();
			foreach (System.Type t in typeof(BDfases).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition) estaticos[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> e in estaticos) e.Key.SetValue(null, e.Value);
		PlayerPrefs.arquivo = Path.Combine(Path.GetTempPath(), "jogo-testes-prefs.txt");
		Inicio.Registrar();
		PlayerPrefs.DeleteAll();
		BDfases.fases = null;
	}
}
