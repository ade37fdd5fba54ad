namespace Tests { public class R7Probe { [Xunit.Fact] public void P() {
 foreach (var t in new[]{ typeof(IWDBStdCtrls.Units.IWDBStdCtrls), typeof(IWDBGrids.Units.IWDBGrids), typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32), typeof(IWCSStdCtrls.Units.IWCSStdCtrls), typeof(IWDBExtCtrls.Units.IWDBExtCtrls)})
 { try { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle); System.IO.File.AppendAllText("/tmp/r7/probe.txt", t + " ok\n"); } catch (System.Exception e) { System.IO.File.AppendAllText("/tmp/r7/probe.txt", t + " " + e.GetBaseException().Message + "\n"); } }
}}}
