/*
 * Checks three editor services: a Perforce command that fills its error list only when asked, the
 * Swarm interface handed out once with a managed side behind it, and the editor backend that
 * InitEditorBackend sets up.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class EditorServicesTests
{
	/// <summary>
	/// Opens the command runner to the test, as the editor's source control calls reach it.
	/// </summary>
	private class PerforceCommands : FPerforceNET
	{
		public PerforceCommands() : base("localhost:1666", "builder")
		{
		}

		/// <summary>
		/// Every call passes 1u as RunCommand's last argument, so the test varies only
		/// bReportErrors between its two runs.
		/// </summary>
		public P4API.P4RecordSet Run(FString* Command, OpaqueBlock87* Parameters, OpaqueBlock87* Errors, uint bReportErrors)
		{
			return RunCommand(Command, Parameters, Errors, bReportErrors, 1u);
		}
	}

	[Fact]
	public void PerforceCommandReportsItsErrorsOnlyWhenAsked()
	{
		FString command = default(FString);
		OpaqueBlock87 parameters = default(OpaqueBlock87), errors = default(OpaqueBlock87), unreported = default(OpaqueBlock87);
		Module1.SetFStringText(&command, "fstat");
		Module1.ListToFStringArray(new List<string> { "//depot/Chair.upk" }, &parameters);

		using (PerforceCommands perforce = new PerforceCommands())
		{
			// The P4API client's Run gives back one error per command, with the command and its
			// arguments in the text, so with reporting on exactly one entry lands in errors.
			perforce.Run(&command, &parameters, &errors, 1u);
			perforce.Run(&command, &parameters, &unreported, 0u);
		}
		string error = Assert.Single(Module1.FStringArrayToList(&errors));
		Assert.Contains("fstat //depot/Chair.upk", error);
		Assert.Equal(0, Module1.GetArrayCount(&unreported));
	}

	[Fact]
	public void SwarmInterfaceIsMadeOnceWithItsManagedSide()
	{
		NSwarm.FSwarmInterface* swarm = Module1.GetSwarmInterface();

		Assert.True(swarm == Module1.GetSwarmInterface());
		Assert.IsType<NSwarm.FSwarmInterfaceManagedImpl>(Module1.GetHandleTarget(&((NSwarm.FSwarmInterfaceImpl*)swarm)->ManagedImpl));
	}

	[Fact]
	public void InitEditorBackendKeepsTheModulesBackend()
	{
		Module1.InitEditorBackend();

		Assert.IsType<InteropTools.MEditorBackend>(UnrealEd.Backend.EditorBackend);
	}
}
