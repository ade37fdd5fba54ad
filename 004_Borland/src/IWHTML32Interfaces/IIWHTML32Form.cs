/*
 * Declares a form contract that adds a read-write browser security flag to the HTML 3.2 container
 * and base container contracts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWHTML32Interfaces;

namespace IWHTML32Interfaces {
    [Guid("c70a3709-3b06-4ef5-bf18-014e5b566111")]
    public interface IIWHTML32Form : IIWHTML32Container, IIWBaseContainer {
        [BrowsableAttribute(false)]
        bool BrowserSecurityCheck { get; set; }

    }
}
