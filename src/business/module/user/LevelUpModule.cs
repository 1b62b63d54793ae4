/*
 * Runs the LEVELUP operation, open at UserLevel.TRIAL, by sending a LevelUpRequest built from the
 * call's parameters and the session's user id and token. An error status becomes ERROR_STATUS,
 * with statusinfo (the description) and status (the code) passed to OnExecuted. Success passes the
 * response's Fields through unchanged. This module makes no logout call even when a token reset is
 * signalled.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(Name = "LEVELUP", UserLevel = UserLevel.TRIAL, Description = "体验版用户升级",
        BlockType = typeof(UserBlock))]
    public class LevelUpModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext moduleContext;
                if (context != null && (context is BusinessModuleExecuteContext))
                {
                    moduleContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("Invalid Context");
                }
                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> extargs = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    LevelUpRequest request = new LevelUpRequest();
                    // AutoApply runs first so that the session identity written on the next two
                    // lines takes precedence over any userid or token in the parameters.
                    request.AutoApply(moduleContext.CurrentParameters);
                    request.UserId = moduleContext.CurrentContext.UserId;
                    request.Token = moduleContext.CurrentContext.Token;
                    var response = request.Execute(moduleContext.CurrentConfig);
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Both keys go into the fresh, empty dictionary created above, so Add
                        // cannot meet a duplicate here.
                        extargs.Add("statusinfo", response.StatusInformation.Description);
                        extargs.Add("status", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        extargs = response.Fields;
                    }

                    OnExecuted(moduleContext, result, extargs);
                }
                catch (Exception e)
                {
                    // Exceptions from building, sending or reporting end here. Any exception
                    // thrown by OnException itself is absorbed by the outer empty catch.
                    OnException(e,
                        string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType,
                            ModuleInfo.Name, e.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
