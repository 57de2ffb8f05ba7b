/*
 * Declares two XM lookups that return value-name pairs: build types by xmId, and ids with names by
 * a byte flag.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IXMProject
    {
        List<ValueNameViewModel> GetXMBuildTypeByXmId(Guid xmId);

        List<ValueNameViewModel> GetXMIdAndNameByXmFlag(byte xmFlag);
    }
}
