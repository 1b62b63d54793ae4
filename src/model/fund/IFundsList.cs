/*
 * Describes a fund record query: a date range, a download URL, and items in an
 * ObservableCollection that notifies listeners of additions and removals.
 */
using System;
using System.Collections.ObjectModel;

namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金记录接口
    /// </summary>
    public interface IFundsList
    {
        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        string DownloadUrl { get; set; }

        ObservableCollection<FundListItem> FundsList { get; set; }
    }

}
