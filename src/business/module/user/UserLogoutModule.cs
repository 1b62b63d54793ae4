/*
 * Ends the local session without contacting the server. It blanks the user object, token, user id
 * and level on the shared Context, reports a SUCCESS result with an empty data map, and then has
 * the engine refresh itself. A failure inside that sequence goes to OnException with the block and
 * module named.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户注销模块
    /// </summary>
    /// <history>
    /// 09-02-08 创建
    /// </history>
    [BusinessModule(Name="LOGOUT",
                    UserLevel=UserLevel.LOGON,
                    Description="用户注销",
                    BlockType=typeof(UserBlock))]
    public class UserLogoutModule:BusinessModule
    {
         protected override void Execute(object context)
        {
            try
            {
            #region Context参数检验
            if (context == null || !(context is BusinessModuleExecuteContext))
            {

                throw new InvalidOperationException("Invalid Context");
            }
            BusinessModuleExecuteContext moduleContext = (BusinessModuleExecuteContext)context;
            try
            {
                #endregion
                OnExecute(moduleContext);
                Dictionary<String, Object> returnData = new Dictionary<String, Object>();
                // Result is fixed at SUCCESS because nothing here asks the server for an outcome.
                BusinessModuleExecuteResult Result = BusinessModuleExecuteResult.SUCCESS;
                // Context is a reference type, so these writes clear the shared session.
                moduleContext.CurrentContext.User = null;
                moduleContext.CurrentContext.Token = null;
                moduleContext.CurrentContext.UserId = null;
                // The level drops to 0 along with the other cleared fields.
                moduleContext.CurrentContext.UserLevelInt=0;
                // OnExecuted runs after the fields are cleared, so anything it passes on already
                // sees the logged-out state.
                OnExecuted(moduleContext, Result, returnData);
                // The refresh comes last, after the session is empty and the result has been
                // reported.
                moduleContext.CurrentEngine.RefreshEngine();

                #region catch
            }
            catch (Exception ex)
            {
                OnException(ex, String.Format("Block {0} Module {1} occurred exception {2}",
                                ModuleInfo.BlockType,
                                ModuleInfo.Name,
                                ex.Message),
                            moduleContext);
            }
            #endregion
            }
            catch (Exception)
            {
            }
        }
    }
}
