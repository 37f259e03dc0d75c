/*
 * Runs user-supplied C# or Visual Basic snippets against an object at runtime. Evaluate looks up a
 * compiled assembly in AssemblyCache by the snippet text and calls Compile only on a miss, then
 * creates an Eval.Script instance and invokes its Execute method with the item. Compile wraps the
 * snippet as the body of Execute in a CodeDOM graph, references the assemblies already loaded,
 * raises CodeOutputEvent with generated C# source when someone subscribes, and compiles. The
 * static constructor checks the executing assembly's public key token before Evaluate first runs
 * and ends the process on a mismatch.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CommonControls.ScriptEngine
{
public partial class ExpressionEngine
	{
	/// <summary>
	/// Raised by Compile with the snippet text and the full generated source, for C# only, before
	/// the source is compiled.
	/// </summary>
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public static event CodeOutputHandler CodeOutputEvent;

	public ExpressionEngine()
		{
		}

	#region static constructor()

	/// <summary>
	/// Base64-encodes the executing assembly's public key token, passes it through
	/// Shared.Scrambler.EDisER2Scramble with a fixed second argument and compares the result with a
	/// fixed string; any other result calls Environment.FailFast, which ends the process without
	/// running finally blocks.
	/// </summary>
	static ExpressionEngine()
		{

	// This compares hashed public key token values (base64)
	// This is here to ensure that people don't just comment out the strongname attributes and rebuild the DLL and re-obfuscate it.

		string publicKey = Convert.ToBase64String(Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken());

		if (Shared.Scrambler.EDisER2Scramble(publicKey, "eFjZl3Khu") != "WP15JhyWBMvFp+BaWSVQPgwl47Hk6h9ER95GTyj5wQQ=")
			{
			while (true)
				{
				Environment.FailFast("CommonControls.ScriptEngine internal error");
				}
			}
		}
	#endregion

	/// <summary>
	/// Returns ToString() of what Execute returns, or null when Execute returns null. The first
	/// call with a given text compiles it, and later calls with identical text reuse that assembly
	/// but still create a new Script instance.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	public static string Evaluate(string code, object item, CodeLanguage language)
		{
		Assembly assembly;

		if (AssemblyCache.ContainsKey(code))
			assembly=AssemblyCache.GetAssembly(code);

		else
			{
			// Compile throws ApplicationException on bad input, so a snippet that fails to compile
			// is never cached.
			assembly=Compile(code, item, language);
			AssemblyCache.Add(assembly, code);
			}

		Type scriptType=assembly.GetType("Eval.Script");
		object codeScript=Activator.CreateInstance(scriptType);
		MethodInfo method=scriptType.GetMethod("Execute");
		object result=method.Invoke(codeScript, new object[] {item});
		return result==null ? null : result.ToString();
		}


	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	private static Assembly Compile(string code, object item, CodeLanguage language)
		{
		CodeTypeDeclaration typeDeclaration=null;
		CodeMemberMethod method=null;
		CodeCompileUnit unit=null;
		CodeNamespace ns=null;
		CompilerParameters parameters=null;
		ArrayList assemblies=null;
		CodeDomProvider provider=null;
		CodeGeneratorOptions options=null;
		StringWriter stringWriter;
		CompilerResults results;
		string compileErrors;

		typeDeclaration=new CodeTypeDeclaration("Script");
		typeDeclaration.IsClass=true;

		// create the execute method to wrap the code

		method=new CodeMemberMethod();
		method.Name="Execute";
		method.Attributes=MemberAttributes.Public;

		method.ReturnType=new CodeTypeReference(typeof(object));

		method.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "it"));

		// The snippet becomes the whole method body as one expression statement, so it must carry
		// its own return. For example, "return ((string)it).Length" is emitted as "return
		// ((string)it).Length;", and Evaluate with item "abc" returns "3".
		method.Statements.Add(new CodeSnippetExpression(code));

		typeDeclaration.Members.Add(method);


		// create a field for the return value (type object due to possible cast conversions)

		typeDeclaration.Members.Add(GenerateField("ReturnValue", typeof(object), MemberAttributes.Private | MemberAttributes.Static));


		// create a property to expost the return value as a public property

		typeDeclaration.Members.Add(GenerateProperty("Result", typeof(object), "return ReturnValue", "", MemberAttributes.Public | MemberAttributes.Static));

		unit=new CodeCompileUnit();

		ns=new CodeNamespace("Eval");
		// These imports let snippets use names such as List or Enumerable without namespace
		// prefixes.
		ns.Imports.Add(new CodeNamespaceImport("System"));
		ns.Imports.Add(new CodeNamespaceImport("System.Text"));
		ns.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
		ns.Imports.Add(new CodeNamespaceImport("System.Linq"));
		ns.Imports.Add(new CodeNamespaceImport("System.Windows"));
		ns.Imports.Add(new CodeNamespaceImport("System.Windows.Automation"));
		ns.Types.Add(typeDeclaration);
		unit.Namespaces.Add(ns);

		parameters=new CompilerParameters();
		// The assembly is written to a temporary file, which CompiledAssembly loads after
		// compiling.
		parameters.GenerateInMemory=false;

		assemblies=new ArrayList();
		assemblies.Add(Assembly.GetExecutingAssembly().Location);

		// Referencing every loaded assembly lets snippets use any type the host process already
		// uses. An assembly whose Location throws, such as a dynamic one, is skipped by the empty
		// catch.
		foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
			try
				{
				assemblies.Add(a.Location);
				}

			catch
				{
				}
			}

		foreach (string s in assemblies)
			{
			try
				{
				parameters.ReferencedAssemblies.Add(s);
				}

			catch
				{
				}
			}


		parameters.ReferencedAssemblies.Add("System.Xml.dll");

		switch (language)
			{
			case CodeLanguage.CSharp:
				{
				provider=new Microsoft.CSharp.CSharpCodeProvider();
				break;
				}


			case CodeLanguage.VBNet:
				{
				provider=new Microsoft.VisualBasic.VBCodeProvider();
				break;
				}

			}

		// Reached for any CodeLanguage value the switch does not handle.
		if (provider==null)
			throw new ApplicationException("Unsupported code language");

		// Only the C# provider is used to render source for the event.
		if (CodeOutputEvent!=null && language==CodeLanguage.CSharp)
			{
			options=new CodeGeneratorOptions();
			options.BlankLinesBetweenMembers=false;

			options.IndentString="   ";

			stringWriter=new StringWriter();

			try
				{
				provider.GenerateCodeFromCompileUnit(unit, stringWriter, options);

				stringWriter.Flush();
				}

			finally
				{
				stringWriter.Close();
				}

			// GetStringBuilder still returns the written text after the writer is closed.
			CodeOutputEvent(code, stringWriter.GetStringBuilder().ToString());
			}

		results=provider.CompileAssemblyFromDom(parameters, unit);

		if (results.Errors.HasErrors)
			{
			compileErrors=string.Empty;

			// Joins errors as "line: text" with CRLF separators. For example, two errors give
			// "Compile Error", a blank line, then "3: ..." and "5: ..." on separate lines.
			foreach (CompilerError err in results.Errors)
				{
				if (compileErrors!=string.Empty)
					compileErrors+="\r\n";

				compileErrors+=err.Line+": "+err.ErrorText;
				}

			throw new ApplicationException("Compile Error\r\n\r\n"+compileErrors);
			}

		return results.CompiledAssembly;
		}


	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddReferencedAssemblies(ArrayList assemblies, Assembly assembly)
		{
		foreach (AssemblyName name in assembly.GetReferencedAssemblies())
			{
			Assembly assemblyDependency=Assembly.Load(name.FullName);

			if (!(assemblies.Contains(assemblyDependency.Location)))
				{
				assemblies.Add(assemblyDependency.Location);
				AddReferencedAssemblies(assemblies, assemblyDependency);
				}
			}
		}


	[MethodImpl(MethodImplOptions.NoInlining)]
	private static CodeMemberField GenerateField(string name, string type, MemberAttributes attributes)
		{
		CodeMemberField field=new CodeMemberField(type, name);
		field.Attributes=attributes;
		return field;
		}


	[MethodImpl(MethodImplOptions.NoInlining)]
	private static CodeMemberField GenerateField(string name, Type type, MemberAttributes attributes)
		{
		CodeMemberField field=new CodeMemberField(type, name);
		field.Attributes=attributes;
		return field;
		}


	[MethodImpl(MethodImplOptions.NoInlining)]
	private static CodeMemberProperty GenerateProperty(string name, string fieldName, Type type)
		{
		CodeMemberProperty property=null;

		property=new CodeMemberProperty();
		property.Name=name;

		property.Comments.Add(new CodeCommentStatement(string.Format("{0} property", name)));

		property.Type=new CodeTypeReference(type);

		property.HasGet=true;

		property.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(),fieldName)));

		property.HasSet=true;

		property.SetStatements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), fieldName), new CodePropertySetValueReferenceExpression()));

		property.Attributes=MemberAttributes.Public;

		return property;
		}


	/// <summary>
	/// Both accessors are always emitted, and each string becomes a single snippet statement, so
	/// passing "" for set still produces a setter.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static CodeMemberProperty GenerateProperty(string name, Type type, string get, string set, MemberAttributes attributes)
		{
		CodeMemberProperty property=null;

		property=new CodeMemberProperty();
		property.Name=name;

		property.Comments.Add(new CodeCommentStatement(string.Format("{0} property", name)));



		property.Type=new CodeTypeReference(type);


		property.HasGet=true;
		property.HasSet=true;

		property.GetStatements.Add(new CodeSnippetExpression(get));

		property.SetStatements.Add(new CodeSnippetExpression(set));


		property.Attributes=attributes;

		return property;
		}

	}
}
