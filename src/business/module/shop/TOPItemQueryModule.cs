/*
 * Fetches one shop item's details through the Top.Api client on a module thread. Its attribute
 * allows multiple instances, so each StartExecute call runs on its own pooled thread. The item id
 * and session key come from the execution parameters. The response becomes either an error pair in
 * the results or the item itself under "item", and the outcome is reported through OnExecuted.
 * Unlike the withdrawal module, it never triggers a logout.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using Top.Api;
using Top.Api.Request;
using cn.fennonex.desktop.fenxiao.service.utils;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 获取商品信息
    /// </summary>
    [BusinessModule(Name = "TOP_ITEM_QUERY", UserLevel = UserLevel.TAOBAO, Description = "查询淘宝店铺商品", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class TOPItemQueryModule : BusinessModule
    {
        /// <summary>
        /// 执行模块的线程处理过程
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext runContext;
                //检测线程执行上下文
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    //线程上下文传递来的引擎配置信息，通过上下文访问配置
                    runContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }
                try
                {
                    //执行模块时触发
                    OnExecute(runContext);

                    #region 执行模块
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    //taobao.item.get  获取前台展示的商品详情
                    //把请求路径硬编码，便于根据需要随时定制的请求路径，而不增加任何配置带来的复杂性
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                    var request = new ItemGetRequest();
                    // The comma-separated list names the item properties requested in the
                    // response.
                    request.Fields = "num_iid,cid,title,price,num,type,desc,props_name,created,stuff_status,location,props,pic_url,ems_fee,express_fee,post_fee,sku";
                    // A missing tb_item_iid key yields 0L; any stored value must be a boxed long
                    // for this cast to unbox it.
                    request.NumIid = (long)runContext.CurrentParameters.GetValueOrDefault("tb_item_iid", 0L);
                    // A missing tb_session key yields an empty string, and a stored value that is
                    // not a string becomes null through the as cast.
                    var response = client.Execute(request, runContext.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                    if (response.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Message and code are each joined with an underscore, main part first and
                        // sub part second; a null sub part leaves a trailing underscore.
                        results.Add("statusinfo", string.Format("{0}_{1}", response.ErrMsg, response.SubErrMsg));
                        results.Add("status", string.Format("{0}_{1}", response.ErrCode, response.SubErrCode));
                    }
                    else
                    {
                        results.Add("item", response.Item);
                    }
                    #endregion
                    //模块执行完成时触发
                    OnExecuted(runContext, result, results);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}",
                        ModuleInfo.BlockType,
                        ModuleInfo.Name,
                        ex.Message), runContext);
                }
            }
            catch (Exception)
            {
                //放弃本次任务执行
            }
        }
    }
}
