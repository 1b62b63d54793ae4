/*
 * Lists a Taobao shop's on-sale items through the Top API client and reports them through the
 * module callbacks. Execute checks the context, calls OnExecute, builds an ItemsOnsaleGetRequest
 * with a fixed field list, ordering and page size, copies the optional filters from the call
 * parameters, and sends it with the session key found under tb_session. On success the items, the
 * session key and the total count go to OnExecuted; on an API error the joined messages and codes
 * do. Unlike the other modules here, no logout check follows.
 */
using System;
using System.Collections.Generic;

using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "TOP_ONSALE_ITEM_QUERY"
    , UserLevel = UserLevel.TAOBAO
    , Description = "查询淘宝店铺商品"
    , BlockType = typeof(ShopBlock)
    , AllowMultipleInstance = true)]
    public class TOPOnSaleItemsQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext runContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    runContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }

                try
                {
                    this.OnExecute(runContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();

                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // A new client is created on every call, using the app key and secret from
                    // GlobalParameters.
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, GlobalParameters.MIREVO_TAOBAO_APPKEY, GlobalParameters.MIREVO_TAOBAO_APPSECRET);
                    ItemsOnsaleGetRequest req = new ItemsOnsaleGetRequest();
                    req.Fields = "num_iid,title,price,pic_url";
                    req.OrderBy = "list_time:desc";
                    req.IsTaobao = true;
                    // Twenty items per page: with page_no 3 the call asks for the third block of
                    // twenty, and total_results lets the caller work out how many pages exist.
                    req.PageSize = 20L;
                    if (runContext.CurrentParameters.ContainsKey("q")) req.Q = runContext.CurrentParameters["q"] as string;
                    // These casts unbox, so cid and page_no must be stored as int and start and
                    // end as DateTime; any other type throws InvalidCastException, which the inner
                    // catch reports through OnException. The as casts yield null for non-string
                    // values.
                    if (runContext.CurrentParameters.ContainsKey("cid")) req.Cid = (int)runContext.CurrentParameters["cid"];
                    if (runContext.CurrentParameters.ContainsKey("seller_cids")) req.SellerCids = runContext.CurrentParameters["seller_cids"] as string;
                    if (runContext.CurrentParameters.ContainsKey("page_no")) req.PageNo = (int)runContext.CurrentParameters["page_no"];
                    if (runContext.CurrentParameters.ContainsKey("start")) req.StartModified = (DateTime)runContext.CurrentParameters["start"];
                    if (runContext.CurrentParameters.ContainsKey("end")) req.EndModified = (DateTime)runContext.CurrentParameters["end"];

                    ItemsOnsaleGetResponse response = client.Execute(req, runContext.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);

                    if (response.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Message and sub-message are joined with an underscore, e.g. ErrMsg "A"
                        // and SubErrMsg "B" give "A_B"; a null part formats as empty, giving "A_".
                        fields.Add("statusinfo", string.Format("{0}_{1}", response.ErrMsg, response.SubErrMsg));
                        fields.Add("status", string.Format("{0}_{1}", response.ErrCode, response.SubErrCode));
                    }
                    else
                    {
                        fields.Add("items", response.Items);
                        fields.Add("tb_session", runContext.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                        fields.Add("total_results", response.TotalResults);
                    }

                    this.OnExecuted(runContext, result, fields);
                }
                catch (Exception ex)
                {
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), runContext);
                }

            }
            catch (Exception)
            {

            }
        }

    }
}
