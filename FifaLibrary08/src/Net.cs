namespace FifaLibrary08 {
    using System;
    using System.Drawing;

    /// <summary>
    /// A goal net texture, stored as t54__&lt;id&gt;.fsh. Stadiums refer to it by net colour.
    /// </summary>
    public class Net : IdObject {
        public Net(int netId)
            : base(netId) {
        }
        #region Static Methods

        // Clones a new Net
        public override IdObject Clone(int newId) {
            Net result = (Net)base.Clone(newId);
            if (result != null) {
                FifaEnvironment.CloneIntoZdata(NetFileName(this.Id), NetFileName(newId));
            }
            return result;
        }

        // ToString used i.e. in menus
        public override String ToString() {
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "Net n. " + idStr;
        }

        // Returns a string containing the name of the Net file (i.e. t54__#.fsh)
        public static string NetFileName(int id) {
            return ("t54__" + id + ".fsh");
        }

        // Returns a bitmap containing the first image of this net
        // Returns null if no net is found
        public static Bitmap GetNet(int netId) {
            return FifaEnvironment.GetBmpFromZdata(NetFileName(netId), 0);
        }

        // Sets a (presumably modified) bitmap into the t54__#.fsh file of this Net
        public static bool SetNet(int netId, Bitmap bitmap) {
            return FifaEnvironment.ImportBmpIntoZdata("t54__#.fsh", netId, bitmap);
        }

        // Sets a (presumably modified) Fsh into the t54__#.fsh file of this Net
        public static bool SetNet(int netId, Fsh fsh) {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, NetFileName(netId));
        }

        // Deletes the t54__#.fsh file of this Net
        public static bool DeleteNet(int netId) {
            return FifaEnvironment.DeleteFromZdata(NetFileName(netId));
        }

        #endregion Static Methods
    }

}
