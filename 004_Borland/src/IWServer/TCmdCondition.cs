/*
 * Declares eighteen server command kinds; cmdUnknown is 0, so an unassigned value reads as
 * cmdUnknown.
 */
namespace IWServer {
    public enum TCmdCondition : byte {
        cmdUnknown,
        cmdReentry,
        cmdStart,
        cmdStop,
        cmdExec,
        cmdFiles,
        cmdFilesNC,
        cmdUpdate,
        cmdCache,
        cmdGfx,
        cmdJs,
        cmdFavIcon,
        cmdResize,
        cmdCall,
        cmdUpload,
        cmdCSS,
        cmdPing,
        cmdCallback,
    }
}
