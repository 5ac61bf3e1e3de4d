using System;
using System.Reflection;
using Mpl.Run;

internal class ElvenoGraphicsLoader
{
	public static bool loaded = false;

	public static Function SphereToXyz, CylinderToXyz;
	public static Function createMesh3, createSpace3;

	public static Assembly GetAssembly(string nm){
		foreach(Assembly aa in AppDomain.CurrentDomain.GetAssemblies()){
			if(aa.GetName().Name.Equals(nm))return aa;
	    }
		return null;
	}
	
	public static Type GetValues(string assemblyName){
    	Assembly a = GetAssembly(assemblyName);
    	if(a==null)return null;
    	return a.GetType(assemblyName+".values", false, ignoreCase:false);
    }
}
