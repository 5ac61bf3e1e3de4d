// Stand-in for the host application: the short example that does the host's part. It loads a part's
// assembly, turns each command-line argument into a host value, calls one public static method and
// prints the result.
//   mono Host.exe <part assembly> <Namespace.Type.Method> [arguments...]
// Arguments: 2.5, 1+2i, [1,2;3,4] (rows split by ';'), "text", null, or Namespace.Type.Method (a Function).
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Mcd;
using Mpl.Run;

static class Program
{
	static Assembly s_part;

	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Host.exe <part assembly> <Namespace.Type.Method> [arguments...]");
			return 2;
		}
		s_part = Assembly.LoadFrom(args[0]);
		object[] values = args.Skip(2).Select(Parse).ToArray();
		try
		{
			object result = Invoke(args[1], values);
			Console.Write(Show(result, ""));
			return 0;
		}
		catch (AppException e)
		{
			Console.Error.WriteLine("error: " + e.Message + (e.Param == uint.MaxValue ? "" : " (argument " + e.Param + ")"));
			return 1;
		}
	}

	static MethodInfo[] Methods(string qualified)
	{
		int dot = qualified.LastIndexOf('.');
		if (dot < 0) throw new ArgumentException("not a qualified method name: " + qualified);
		string type = qualified.Substring(0, dot), name = qualified.Substring(dot + 1);
		System.Type t = s_part.GetType(type) ?? typeof(Program).Assembly.GetType(type) ?? System.Type.GetType(type);
		if (t == null) throw new ArgumentException("no type " + type);
		return t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == name).ToArray();
	}

	static object Invoke(string qualified, object[] values)
	{
		foreach (var m in Methods(qualified).OrderBy(m => m.GetParameters().Length))
		{
			var ps = m.GetParameters();
			if (ps.Length < values.Length) continue;
			object[] call = new object[ps.Length];
			bool ok = true;
			for (int i = 0; i < ps.Length && ok; i++)
			{
				if (i < values.Length) ok = Convert(values[i], ps[i].ParameterType, out call[i]);
				else if (ps[i].HasDefaultValue) call[i] = ps[i].DefaultValue;
				else if (ps[i].ParameterType == typeof(object)) call[i] = null; // an omitted optional argument
				else if (ps[i].GetCustomAttribute<ParamArrayAttribute>() != null) call[i] = Array.CreateInstance(ps[i].ParameterType.GetElementType(), 0);
				else ok = false;
			}
			if (!ok) continue;
			try { return m.Invoke(null, call); }
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
		throw new ArgumentException("no overload of " + qualified + " takes these arguments");
	}

	static bool Convert(object v, System.Type t, out object r)
	{
		r = v;
		if (v == null) return !t.IsValueType;
		if (t.IsInstanceOfType(v)) return true;
		if (v is NumVal n && n.IsReal != 0)
		{
			if (t == typeof(double)) { r = n.Real; return true; }
			if (t == typeof(int) && n.IsInt != 0) { r = (int)n.Real; return true; }
			if (t == typeof(uint) && n.IsInt != 0 && n.Real >= 0) { r = (uint)n.Real; return true; }
			if (t == typeof(byte) && n.IsInt != 0 && n.Real >= 0 && n.Real <= 255) { r = (byte)n.Real; return true; }
			if (t == typeof(bool)) { r = n.Real != 0; return true; }
		}
		return false;
	}

	// A Function over a public static method, called with the host's values.
	static Function MakeFunction(string qualified)
	{
		MethodInfo m = Methods(qualified).First();
		var types = m.GetParameters().Select(p => p.ParameterType).Concat(new[] { m.ReturnType }).ToArray();
		return new StaticFunction(Delegate.CreateDelegate(Expression.GetDelegateType(types), m), types.Length - 1);
	}

	static object Parse(string s)
	{
		s = s.Trim();
		if (s == "null") return null;
		if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') return s.Substring(1, s.Length - 2);
		if (s.StartsWith("[") && s.EndsWith("]"))
		{
			string[][] rows = s.Substring(1, s.Length - 2).Split(';').Select(r => r.Split(',')).ToArray();
			var m = new MatVal(rows.Length, rows[0].Length);
			for (int r = 0; r < m.Rows; r++)
				for (int c = 0; c < m.Cols; c++)
					m[r, c] = Parse(rows[r][c]);
			return m;
		}
		if (TryNumber(s, out NumVal n)) return n;
		if (s.Contains('.') && char.IsLetter(s[0])) return MakeFunction(s);
		return s;
	}

	static bool TryNumber(string s, out NumVal n)
	{
		n = null;
		var inv = CultureInfo.InvariantCulture;
		if (double.TryParse(s, NumberStyles.Float, inv, out double re)) { n = new NumVal(re); return true; }
		if (!s.EndsWith("i")) return false;
		string body = s.Substring(0, s.Length - 1);
		int k = Math.Max(body.LastIndexOf('+'), body.LastIndexOf('-'));
		while (k > 0 && (body[k - 1] == 'e' || body[k - 1] == 'E')) k = Math.Max(body.LastIndexOf('+', k - 1), body.LastIndexOf('-', k - 1));
		string rs = k > 0 ? body.Substring(0, k) : "0", im = k >= 0 ? body.Substring(k) : body;
		if (im == "+" || im == "-" || im == "") im += "1";
		if (!double.TryParse(rs, NumberStyles.Float, inv, out re) || !double.TryParse(im, NumberStyles.Float, inv, out double ip)) return false;
		n = new NumVal(re, ip);
		return true;
	}

	static string Show(object v, string indent)
	{
		switch (v)
		{
			case null: return indent + "null\n";
			case MatVal m:
				var sb = new StringBuilder();
				for (int r = 0; r < m.Rows; r++)
				{
					var line = new StringBuilder();
					for (int c = 0; c < m.Cols; c++)
					{
						object cell = m[r, c];
						if (cell is MatVal inner)
						{
							if (line.Length > 0) { sb.Append(indent).Append(line.ToString().TrimEnd()).Append('\n'); line.Clear(); }
							sb.Append(indent).Append("[" + r + "," + c + "] " + inner.Rows + "x" + inner.Cols + "\n");
							sb.Append(Show(inner, indent + "    "));
						}
						else line.Append(Cell(cell)).Append("  ");
					}
					if (line.Length > 0) sb.Append(indent).Append(line.ToString().TrimEnd()).Append('\n');
				}
				return sb.ToString();
			case Array a when !(v is string):
				return string.Concat(a.Cast<object>().Select(x => Show(x, indent)));
			default: return indent + Cell(v) + "\n";
		}
	}

	static string Cell(object v)
	{
		switch (v)
		{
			case string s: return "\"" + s + "\"";
			case double d: return d.ToString("G10", CultureInfo.InvariantCulture);
			case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
			case Function _: return "<function>";
			default: return v?.ToString() ?? "null";
		}
	}
}
