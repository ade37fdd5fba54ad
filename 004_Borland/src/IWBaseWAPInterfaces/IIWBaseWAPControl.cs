/*
 * Declares a WAP control contract that adds read-only integer width, height, left and top to the
 * WAP and base component contracts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseWAPInterfaces;
using IWBaseInterfaces;

namespace IWBaseWAPInterfaces {
    [Guid("9e594ce8-42dd-456d-b176-e61e43b40e43")]
    public interface IIWBaseWAPControl : IIWBaseWAPComponent, IIWBaseComponent {
        [BrowsableAttribute(false)]
        int WAPWidth { get; }
        [BrowsableAttribute(false)]
        int WAPHeight { get; }
        [BrowsableAttribute(false)]
        int WAPLeft { get; }
        [BrowsableAttribute(false)]
        int WAPTop { get; }

    }
}
