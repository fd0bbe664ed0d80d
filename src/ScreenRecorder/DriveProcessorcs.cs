/*
 * Gathers ready fixed and removable drives and returns them ordered by available free space,
 * largest first, so index zero holds the roomiest drive.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zenvitor.ScreenRecorder
{
    public static class DriveProcessorcs
    {
        //获取所有驱动盘信息并自动按照剩余空间排序
        public static List<DriveInfo> GetDrivesInfoOrdered()
        {
            // Null comes back only if GetDrives yields null; otherwise the list may still be empty
            // when no drive qualifies.
            if (DriveInfo.GetDrives() == null)
            {
                return null;
            }

            List<DriveInfo> list = new List<DriveInfo>();
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                // Drives that are not ready are skipped, because reading their free space would
                // throw.
                if (d != null && d.IsReady == true)
                {
                    if (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable)
                        list.Add(d);
                }
            }
            // Descending order: drives with 500 GB and 20 GB free sort as 500, then 20; equal
            // sizes keep no guaranteed order.
            list.Sort(delegate(DriveInfo x, DriveInfo y)
            {
                if (x == null || y == null)
                    throw new ArgumentNullException();
                else if (x.AvailableFreeSpace > y.AvailableFreeSpace)
                    return -1;
                else if (x.AvailableFreeSpace < y.AvailableFreeSpace)
                    return 1;
                else
                    return 0;
            });
            return list;
        }
    }
}
