// Stand-in for Bestcode.MathParser: hands the expression on to NCalc (NuGet NCalcSync).
using System;
using System.Collections.Generic;

namespace Bestcode.MathParser
{
	public class MathParser
	{
		Dictionary<string, object> variables = new Dictionary<string, object>();

		public string Expression { get; set; }

		public void SetVariable(string name, double value, object comment = null)
		{
			variables[name] = value;
		}

		public IConvertible Evaluate()
		{
			NCalc.Expression e = new NCalc.Expression(Expression, NCalc.ExpressionOptions.IgnoreCaseAtBuiltInFunctions);
			foreach (KeyValuePair<string, object> v in variables)
				e.Parameters[v.Key] = v.Value;
			return Convert.ToDouble(e.Evaluate());
		}
	}
}
