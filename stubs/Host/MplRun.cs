// Stand-in for the host application's runtime: errors raised to the worksheet and callable
// functions (namespace Mpl.Run). Called members only.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Mpl.Run
{
	// The error shown on the worksheet: a message and the 1-based position of the argument at fault
	// (uint.MaxValue when no single argument is at fault).
	[Serializable]
	public class AppException : Exception
	{
		public uint Param { get; }

		public AppException(string message, uint param) : base(message) { Param = param; }
		protected AppException(SerializationInfo info, StreamingContext context) : base(info, context) { Param = info.GetUInt32(nameof(Param)); }

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(nameof(Param), Param);
		}

		public static void Raise(string msg) { throw new AppException(msg, uint.MaxValue); }
		public static void Raise(string msg, uint param) { throw new AppException(msg, param); }
	}

	// Error codes some parts pass in place of an argument position.
	public enum SERROR : uint { Unknown = 1000, InvalidWithMessage, CalculationNotPossible }

	// A worksheet function; Purity is the number of arguments it takes.
	public abstract class Function
	{
		public abstract int Purity { get; }
		public abstract object Apply(object[] args);
		public object Apply1(object a) { return Apply(new[] { a }); }
		public object Call(params object[] a) { return Apply(a); }
	}

	public class StaticFunction : Function
	{
		readonly Delegate m_del;
		readonly int m_nargs;

		public StaticFunction(Delegate d, int nargs) { m_del = d; m_nargs = nargs; }

		public override int Purity => m_nargs;

		public override object Apply(object[] args)
		{
			if (args.Length != m_nargs) AppException.Raise("wrong number of arguments", uint.MaxValue);
			try { return m_del.DynamicInvoke(args); }
			catch (ArgumentException) { throw new AppException("invalid argument", uint.MaxValue); } // an argument of a type the function does not take
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
