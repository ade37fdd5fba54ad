namespace IWOctaneDSNWizard
{
    // Wizard and creator classes of the unit that no file of the parts holds. The unit's type table
    // (IWOctaneDSNWizard.Units.IWOctaneDSNWizard.dv) names them; no code calls a member of them.

    /// <summary>The new-application wizard of the unit.</summary>
    public class TIWApplicationWizard { }

    /// <summary>Creates the project group of a new application.</summary>
    public class TIWProjectGroupCreator { }

    /// <summary>Creates the project of a new application.</summary>
    public class TIWProjectCreator { }

    /// <summary>The project source file of a new application.</summary>
    public class TIWProjectFile { }

    /// <summary>Creates the deployment file of a new application.</summary>
    public class TIWDeployCreator { }
}
