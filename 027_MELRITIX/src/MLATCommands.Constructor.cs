/*
 * Gives the partial class a public parameterless constructor whose body is empty.
 */
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace MELRITIX
{
	partial class MLATCommands
	{
		public MLATCommands() { }
	}
}
