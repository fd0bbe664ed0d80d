using Zenvitor.ScreenRecorder;

namespace Zenvitor
{
    /// <summary>
    /// The theme (colours and images) of the program, chosen once from the edition and the
    /// display scale.
    /// </summary>
    internal static class ResMgr
    {
        private static IResourceTable table;

        public static IResourceTable Table
        {
            get
            {
                if (table == null)
                    table = ChooseTable(App.IsVelreDexVersion, DpiProcessor.NeedScale);
                return table;
            }
        }

        /// <summary>
        /// VelreDex editions get their own logos and icons; a scaled display gets the large
        /// (double size) images.
        /// </summary>
        internal static IResourceTable ChooseTable(bool velreDex, bool needScale)
        {
            if (velreDex)
                return needScale ? (IResourceTable)new VelreDexLargeResourceTable() : new VelreDexNormalResourceTable();
            return needScale ? (IResourceTable)new ProLargeResourceTable() : new ProNormalResourceTable();
        }
    }
}
