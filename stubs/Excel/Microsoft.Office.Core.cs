namespace Microsoft.Office.Core
{
    // Summary:
    //     This object specifies the possible states of an Office object that allows you
    //     to switch from one state to another.
    [System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        // Summary:
        //     Object is set to true (-1).
        msoTrue = -1,
        //
        // Summary:
        //     Object is set to false (0).
        msoFalse = 0,
        //
        // Summary:
        //     Object is set to Cascade (1).
        msoCTrue = 1,
        //
        // Summary:
        //     Object is set to Toggle (-3).
        msoTriStateToggle = -3,
        //
        // Summary:
        //     Object is set to a Mixed state (-2).
        msoTriStateMixed = -2,
    }
}
