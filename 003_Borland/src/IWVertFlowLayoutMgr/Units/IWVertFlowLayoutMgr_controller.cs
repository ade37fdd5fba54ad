/*
 * Gives an empty Initialize step, which the unit's static constructor calls last.
 */
namespace IWVertFlowLayoutMgr.Units {

public sealed partial class IWVertFlowLayoutMgr {

public static void Initialize() {
}


}
}
