// Stand-in for the host application's runtime: unit signatures (Mcd.Type) and the unit system that
// normalises them to base units, with a small unit table of its own. Called members only.
// Signature format chosen here: a product of unit symbols, each with an optional integer power, joined
// by '*' and '/' ("kg*m/s^2"; "1" is dimensionless); an application "name(x, y)" holds the operands'
// signatures, such as a plot's (x, y) pair "xy(km, h)".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mpl.Run;

namespace Mcd
{
	public class Type
	{
		public static object Parse(string s)
		{
			s = s.Trim();
			int open = s.IndexOf('(');
			if (open > 0 && s.EndsWith(")"))
				return new Application { Operands = s.Substring(open + 1, s.Length - open - 2).Split(',').Select(Parse).ToArray() };
			Match m = Regex.Match(s, @"^(?:\s*([*/]?)\s*(\w+)(\^-?\d+|))+\s*$");
			if (!m.Success) AppException.Raise("invalid unit signature: " + s);
			var p = new Product();
			for (int i = 0; i < m.Groups[2].Captures.Count; i++)
			{
				string unit = m.Groups[2].Captures[i].Value, pow = m.Groups[3].Captures[i].Value;
				if (unit != "1") p.Add(unit, (pow == "" ? 1 : int.Parse(pow.Substring(1))) * (m.Groups[1].Captures[i].Value == "/" ? -1 : 1));
			}
			return p;
		}

		// Unit symbols with their powers, times Magnitude.
		public class Product : Type
		{
			public readonly Dictionary<string, int> Powers = new Dictionary<string, int>();
			public double Magnitude = 1.0;
			public bool IsDimensionless => RuntimeOptions.the_unit_system.Normalize(this).Powers.Count == 0;

			internal void Add(string unit, int power)
			{
				Powers.TryGetValue(unit, out int q);
				if (q + power == 0) Powers.Remove(unit); else Powers[unit] = q + power;
			}
		}

		public class Application : Type
		{
			public object[] Operands;
		}
	}

	public class UnitSystem
	{
		// Symbol: its size in the units of its definition, and that definition (null for a base unit).
		readonly Dictionary<string, (double, string)> m_units = new Dictionary<string, (double, string)>
		{
			["m"] = (1, null), ["kg"] = (1, null), ["s"] = (1, null), ["A"] = (1, null), ["K"] = (1, null),
			["mol"] = (1, null), ["cd"] = (1, null), ["g"] = (1e-3, "kg"), ["km"] = (1e3, "m"), ["cm"] = (1e-2, "m"),
			["mm"] = (1e-3, "m"), ["ft"] = (0.3048, "m"), ["in"] = (0.0254, "m"), ["lb"] = (0.45359237, "kg"),
			["min"] = (60, "s"), ["h"] = (3600, "s"), ["Hz"] = (1, "1/s"), ["N"] = (1, "kg*m/s^2"), ["J"] = (1, "N*m"),
			["W"] = (1, "J/s"), ["Pa"] = (1, "N/m^2"), ["C"] = (1, "A*s"), ["V"] = (1, "W/A"), ["rad"] = (1, "1"),
			["deg"] = (Math.PI / 180, "rad"),
		};

		// The same quantity in base units, its size in Magnitude.
		public Type.Product Normalize(Type.Product p)
		{
			var n = new Type.Product { Magnitude = p.Magnitude };
			foreach (var u in p.Powers)
			{
				if (!m_units.TryGetValue(u.Key, out var def)) AppException.Raise("unknown unit: " + u.Key);
				if (def.Item2 == null) { n.Add(u.Key, u.Value); continue; }
				Type.Product b = Normalize((Type.Product)Type.Parse(def.Item2));
				n.Magnitude *= Math.Pow(def.Item1 * b.Magnitude, u.Value);
				foreach (var e in b.Powers) n.Add(e.Key, e.Value * u.Value);
			}
			return n;
		}
	}

	public static class RuntimeOptions
	{
		public static UnitSystem the_unit_system = new UnitSystem();
	}
}
