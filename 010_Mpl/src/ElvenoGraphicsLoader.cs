/*
 * Holds static Function slots, two of which Module1 applies to points, and reflection helpers that
 * find an already loaded assembly by simple name and fetch its matching values type.
 */
using System;
using System.Reflection;
using Mpl.Run;

internal class ElvenoGraphicsLoader
{
	public static bool loaded = false;

	public static Function SphereToXyz, CylinderToXyz;
	public static Function createMesh3, createSpace3;

	public static Assembly GetAssembly(string name){
		foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()){
			// The first exact, case-sensitive match wins, and null is returned when none is
			// loaded.
			if(assembly.GetName().Name.Equals(name))return assembly;
	    }
		return null;
	}
	
	public static Type GetValues(string assemblyName){
    	Assembly assembly = GetAssembly(assemblyName);
    	if(assembly==null)return null;
    	return assembly.GetType(assemblyName+".values", false, ignoreCase:false);
    }
}
