using Xunit;

// The program keeps its state in static fields (J_Var, BelveDor.T_p*) and WinForms wants one UI thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
