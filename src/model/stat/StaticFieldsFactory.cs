/*
 * Builds three in-memory typed DataSets of fixed lookup data and hands each out through a static
 * property: a three-level goods category tree with item status tables, a set of trade and refund
 * status tables, and a province-to-city list. Each property checks its private static field. Only
 * when that field is null does it create the set and fill it with hard-coded rows through the
 * generated Add...Row methods, and every later read returns that same object. The three sets share
 * no state and can be requested in any order. Inside the category tree, parent rows are created
 * first and passed into the child Add calls, so the order of statements within that builder
 * matters.
 */
using cn.fennonex.desktop.fenxiao.service.model.stat.shop;
using cn.fennonex.desktop.fenxiao.service.model.stat.trade;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 静态数据工厂类
    /// </summary>
    public static class StaticFieldsFactory
    {
        /// <summary>
        /// Holds the goods lookup set once ShopItemInfoInstance has built it. It stays null until
        /// the first read of that property, and this class never resets it, so every later read
        /// gets the same object with the same rows.
        /// </summary>
        private static ShopItemInfoDataSet _ShopItemInfoInstance;
        /// <summary>
        /// Backing field for TradeItemInfoInstance, following the same lazy rule: null until the
        /// first read, then the one shared trade set from then on.
        /// </summary>
        private static TradeItemInfoDataSet _TradeItemInfoInstance;
        /// <summary>
        /// Backing field for ProvinceAndCityInfoInstance, with the same lazy rule: null until the
        /// first read, then the one shared region set.
        /// </summary>
        private static ProvinceAndCityInfoDataSet _ProvinceAndCityInfoInstance;

        /// <summary>
        /// 得到一个商品静态类
        /// </summary>
        public static ShopItemInfoDataSet ShopItemInfoInstance
        {
            // Returns the shared goods set and builds it on first use. The same object goes to
            // every caller, so any row a caller adds, edits or deletes is seen by all later
            // readers of this property. Treat the returned tables as read-only unless that sharing
            // is wanted.
            get 
            {
                // A null field is the only trigger for the build. Once the field is assigned, the
                // whole block below is skipped and nothing is added again, so repeated reads never
                // stack duplicate rows into the tables.
                if (_ShopItemInfoInstance == null)
                {
                    // The field is assigned before any rows are added. If one of the Add calls
                    // below throws, the field is already non-null, so the next read skips the
                    // build and returns the partly filled set instead of trying again.
                    _ShopItemInfoInstance = new ShopItemInfoDataSet();

#region  淘宝中的类目

                    #region //1级 服装（上级类目） 
                    // Creates the top-level class row with ID 1 and keeps the returned row object.
                    // The typed sub-class Add method takes the parent row itself rather than its
                    // ID, so a parent must exist before any of its children are added.
                    ShopItemInfoDataSet.ShopItemClassRow shopItemClassRow = _ShopItemInfoInstance.ShopItemClass.AddShopItemClassRow(1, "服装");
                    #endregion



                        #region //2级 男装(类目) 1级(上级类目：服装)
                        // Adds second-level row 1 by passing the clothing class row as its parent.
                        // Sub-class IDs restart under each class, so an ID alone is ambiguous: 2
                        // is 女装 under this class but 女鞋 under 鞋包. A lookup must pair the ID with
                        // its parent class. The returned row is kept so the third-level rows that
                        // follow can hang off it.
                        ShopItemInfoDataSet.ShopItemSubClassRow shopItemSubClassRow = _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(1, shopItemClassRow, "男装");
                        #endregion

                            #region 男装下面的 3级别类目 2级（上级类目：男装）



                            // Third-level rows take a sequence number, the parent sub-class row, a
                            // display name and a string code. The code is passed as text and
                            // stored as written; nothing here parses or checks it. Every row from
                            // here until the next reassignment of shopItemSubClassRow belongs to
                            // 男装.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(1, shopItemSubClassRow, "背心/马甲", "50011153");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(2, shopItemSubClassRow, "T恤", "50000436");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(3, shopItemSubClassRow, "Polo衫", "50010402");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(4, shopItemSubClassRow, "衬衫", "50011123");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(5, shopItemSubClassRow, "针织衫/毛衣", "50000557");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(6, shopItemSubClassRow, "牛仔裤", "50010167");
                            // This code is much shorter than its neighbours. Because the column is
                            // a string, it is stored exactly as written, with no padding and no
                            // numeric conversion, so comparisons against it must also be done as
                            // strings.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(7, shopItemSubClassRow, "休闲裤", "3035");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(8, shopItemSubClassRow, "棉裤", "50025885");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(9, shopItemSubClassRow, "羽绒裤", "50025884");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(10, shopItemSubClassRow, "皮裤", "50011127");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(11, shopItemSubClassRow, "夹克", "50010158");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(12, shopItemSubClassRow, "卫衣", "50010158");
                            // Sequence numbers go up by one per row, so inserting a new entry in
                            // the middle means renumbering every row after it to keep the list
                            // free of gaps and repeats.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(13, shopItemSubClassRow, "风衣", "50011159");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(14, shopItemSubClassRow, "呢大衣", "50025883");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(15, shopItemSubClassRow, "棉衣", "50011165");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(16, shopItemSubClassRow, "皮衣", "50011161");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(17, shopItemSubClassRow, "羽绒服", "50011167");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(18, shopItemSubClassRow, "西服", "50010160");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(19, shopItemSubClassRow, "西裤", "50011129");
                            // Row 20 ends the men's list. Its numbers run from 1 to 20 without
                            // gaps, so ordering by the first column reproduces the order in which
                            // the rows are written here.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(20, shopItemSubClassRow, "西服套装", "50011130");

                            #endregion


                        #region //2级 女装(类目) 1级(上级类目：服装)
                        // Reuses shopItemSubClassRow for the 女装 row, so every third-level Add
                        // after this point attaches to 女装 rather than 男装. Moving a men's row below
                        // this assignment would silently change its parent with no error.
                        shopItemSubClassRow = _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(2, shopItemClassRow, "女装");
                        #endregion


                             #region 女装下面的 3级别类目 
                            
                            // Numbering restarts at 1 for the women's list, so third-level
                            // numbers, like sub-class IDs, mean something only together with their
                            // parent row. For example, 3 is Polo衫 under 男装 but 衬衫 under 女装.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(1, shopItemSubClassRow, "连衣裙", "50010850");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(2, shopItemSubClassRow, "T恤", "50000671");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(3, shopItemSubClassRow, "衬衫", "162104");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(4, shopItemSubClassRow, "休闲裤子", "162201");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(5, shopItemSubClassRow, "短裤/热裤", "162202");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(6, shopItemSubClassRow, "中裤/五分裤", "162203");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(7, shopItemSubClassRow, "九分裤/七分裤", "162207");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(8, shopItemSubClassRow, "西装裤/正装裤", "50022566");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(9, shopItemSubClassRow, "牛仔裤", "162205");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(10, shopItemSubClassRow, "半身裙", "1623");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(11, shopItemSubClassRow, "小背心/小吊带", "162105");
                            // Each name is a free-text label that a lookup table can bind to
                            // directly. Slash-joined names such as the ones around this row are
                            // single entries, not several rows, so splitting on the slash would
                            // produce labels that exist nowhere in the table.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(12, shopItemSubClassRow, "马夹", "50013196");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(13, shopItemSubClassRow, "蕾丝衫/雪纺衫", "162116");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(14, shopItemSubClassRow, "针织衫", "50000697");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(15, shopItemSubClassRow, "短外套", "50011277");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(16, shopItemSubClassRow, "西装", "50011277");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(17, shopItemSubClassRow, "卫衣/绒衫", "50008898");
                            // 毛衣 is its own row here, while the men's list has one combined 针织衫/毛衣
                            // entry. Names differ between the two lists, so one list cannot be
                            // mapped onto the other by label.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(18, shopItemSubClassRow, "毛衣", "162103");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(19, shopItemSubClassRow, "风衣", "50008901");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(20, shopItemSubClassRow, "毛呢外套", "50013194");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(21, shopItemSubClassRow, "棉衣/棉服", "50008900");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(22, shopItemSubClassRow, "羽绒服", "50008899");
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(23, shopItemSubClassRow, "皮衣", "50008904");
                            // Row 24 closes the women's list. Names that appear in both lists,
                            // such as T恤, 衬衫, 牛仔裤, 风衣, 羽绒服 and 皮衣, carry different codes in each,
                            // so matching across the two must go through the parent row as well as
                            // the name.
                            _ShopItemInfoInstance.ShopItemTOPClass.AddShopItemTOPClassRow(24, shopItemSubClassRow, "中老年服装", "50000852");
                            #endregion


                        #region //2级 童装(类目) 1级(上级类目：服装)
                        // 童装 is added as ID 3 under clothing, but no third-level rows follow. The
                        // variable is reassigned on the next statement, so this row ends up with
                        // no children at all.
                        shopItemSubClassRow = _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(3, shopItemClassRow, "童装");
                        #endregion

                        #region //2级 运动服(类目) 1级(上级类目：服装)
                        // 运动服, ID 4, likewise gets no third-level rows. After this statement the
                        // clothing class has sub-classes 1 to 4. Unlike the four classes below, it
                        // has no -1 未知 entry.
                        shopItemSubClassRow = _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(4, shopItemClassRow, "运动服");
                        #endregion


                    #region //1级 鞋包 （上级类目）
                    // Reassigns shopItemClassRow to the new 鞋包 class with ID 2, so every sub-class
                    // Add until the next reassignment hangs under it. Across the five top-level
                    // classes, class IDs run from 1 to 5.
                    shopItemClassRow = _ShopItemInfoInstance.ShopItemClass.AddShopItemClassRow(2, "鞋包");
                    #endregion
                    #region //2级 (上级类目：鞋包)
                    // From here on, each class starts with a -1 未知 sub-class ahead of its numbered
                    // entries. A sub-class value of -1 therefore resolves to an 未知 row inside its
                    // own parent rather than finding no row.
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(-1, shopItemClassRow, "未知");
                    // The return values are discarded here because these sub-classes get no
                    // third-level rows. Only the 男装 and 女装 rows are kept in a variable and given
                    // children.
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(1, shopItemClassRow, "男鞋");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(2, shopItemClassRow, "女鞋");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(3, shopItemClassRow, "运动鞋");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(4, shopItemClassRow, "男包");
                    // 女包 with ID 5 closes this class, whose sub-class IDs are -1 and then 1
                    // through 5 with no gaps.
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(5, shopItemClassRow, "女包");
                    #endregion



                    #region //1级 3C电子、小家电 （类目)
                    // The third top-level class, ID 3, is built the same way as 鞋包: a -1 未知 row
                    // followed by numbered sub-classes, none of which gets children.
                    shopItemClassRow = _ShopItemInfoInstance.ShopItemClass.AddShopItemClassRow(3, "3C电子、小家电");
                    #endregion
                    #region //2级 (类目)
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(-1, shopItemClassRow, "未知");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(1, shopItemClassRow, "笔记本");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(2, shopItemClassRow, "手机");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(3, shopItemClassRow, "相机");
                    // The name 小家电 appears inside the class name and also stands alone as
                    // sub-class 4. An exact-match lookup on 小家电 therefore finds this sub-class row
                    // and not the class row, whose stored name is the longer string.
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(4, shopItemClassRow, "小家电");
                    #endregion



                    #region //1级 小商品 （类目)
                    // The fourth class, ID 4, follows the same pattern: the class row is stored in
                    // shopItemClassRow, and then its sub-classes are added against it.
                    shopItemClassRow = _ShopItemInfoInstance.ShopItemClass.AddShopItemClassRow(4, "小商品");
                    #endregion
                    #region //2级 (类目)
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(-1, shopItemClassRow, "未知");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(1, shopItemClassRow, "服装配饰");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(2, shopItemClassRow, "皮带");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(3, shopItemClassRow, "帽子");
                    // Sub-class IDs under this class run -1, 1, 2, 3 and 4 with no gaps, and each
                    // row has a single-item label.
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(4, shopItemClassRow, "围巾");
                    #endregion


                    #region //1级 其他热门 （类目）
                    // The fifth and last class, ID 5. shopItemClassRow holds this row until the
                    // end of the category section, so any sub-class appended below the existing
                    // ones would land under 其他热门.
                    shopItemClassRow = _ShopItemInfoInstance.ShopItemClass.AddShopItemClassRow(5, "其他热门");
                    #endregion
                    #region //2级 其他热门 （类目）
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(-1, shopItemClassRow, "未知");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(1, shopItemClassRow, "化妆品");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(3, shopItemClassRow, "家居日用");
                    _ShopItemInfoInstance.ShopItemSubClass.AddShopItemSubClassRow(4, shopItemClassRow, "母婴用品");
                    #endregion





                #endregion



                    #region 商品库存状态类目

                    // Shelf states use -1 for 未知, 0 for 下架 and 1 for 上架, so a 0/1 on-shelf value
                    // maps straight to a row and -1 covers an unset value. These tables take no
                    // parent row, so their position relative to the category tree does not matter.
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(-1, "未知");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(0, "下架");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(1, "上架");

                    #endregion

                    #region 商品审核状态类目
                    // Review states run from -1 to 3. The pending and in-progress states, 0 and 1,
                    // come before the two outcomes, 2 passed and 3 failed, so any value of 2 or
                    // more means the review has ended.
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(-1, "未知");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(0, "等待审核");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(1, "审核中");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(2, "审核通过");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(3, "审核未通过");

                    #endregion

                    #region 商品下架原因类目
                    // Removal reasons run from -1 to 2. Reason 0 uses the same label as review
                    // state 3, but the two live in separate tables with different numbers, so a
                    // value must be looked up in the table for its own field.
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(-1, "未知");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(0, "审核未通过");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(1, "商品售完");
                    // Reason 2 has the same label as the off_shelf row of the TOPItemStatus table
                    // below. The rows hold no reference to each other, so any link between them
                    // has to be made by label or by separate mapping code.
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(2, "我下架的");

                    #endregion

                    #region 淘宝系统商品库存状态类目
                    // Unlike the tables above, these status rows are keyed by a lowercase string
                    // code, followed by a display label and a boolean. Of the seven rows, only
                    // on_sale gets true, so filtering on that column yields exactly one status.
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("on_sale", "已经上架", true);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("regular_shelved", "定时上架", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("never_on_shelf", "从未上架", false);
                    // Codes are stored as exact lowercase strings with underscores, so a lookup
                    // must use the same spelling and case. A value such as "Sold_Out" would find
                    // no row under a plain equality match.
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("sold_out", "全部卖完", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("off_shelf", "我下架的", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("for_shelved", "等待所有上架", false);
                    // violation_off_shelf is the last entry. A status code outside these seven
                    // strings has no row here, and unlike the integer-keyed tables above, this
                    // table has no 未知 entry to fall back on.
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("violation_off_shelf", "违规下架", false);

                    #endregion

                }

                // Reached on both paths: right after the first build, or directly when the field
                // was already set by an earlier read.
                return _ShopItemInfoInstance;
            }
        }
        /// <summary>
        /// 交易信息静态类
        /// </summary>
        public static TradeItemInfoDataSet TradeItemInfoInstance
        {
            // Returns the shared trade lookup set, built on first read with the same null-check
            // pattern as the goods set. It neither reads nor depends on the other two sets.
            get
            {
                // Only a null field triggers the fill, so these rows are added once for each
                // stored instance and are never appended a second time.
                if(_TradeItemInfoInstance == null)
                {
                    // Assigned before filling, with the same consequence as for the goods set: a
                    // throw during the Add calls leaves a partly filled set, which later reads
                    // return unchanged.
                    _TradeItemInfoInstance = new TradeItemInfoDataSet();
                    #region//交易状态
                    // Status 0 sits ahead of the concrete states as an entry covering all trades.
                    // A list bound to this table can offer it as a no-filter choice, but code that
                    // treats each ID as a real trade state has to leave 0 out.
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(0, "全部交易");  //2012-12-20 添加全部交易类别
                    // Statuses 1 to 3 follow a trade forward: paid, then shipped, then succeeded.
                    // Along that path a larger number is a later step, so 2 means payment has
                    // already happened.
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(1, "买家已经付款");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(2, "卖家已经发货");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(3, "交易成功");
                    // State 4, cancellation, comes after success in numbering but is not a later
                    // step. A test such as status >= 3 would also include cancelled trades, so
                    // compare the ID for equality when success alone is meant.
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(4, "交易撤销");

                    #endregion

                    #region //物流方式

                    // Delivery methods use IDs 1 to 4 and have no 0 or -1 entry, so a zero or
                    // unset value finds no matching row in this table.
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(1, "快递");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(2, "EMS");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(3, "平邮");
                    // Entry 4 names who pays the postage rather than a way of sending goods, yet
                    // it shares the one PostWay table and ID range with the three carriers above.
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(4, "卖家承担");

                    #endregion


                    #region 退款相关

                    #region//协议类型
                    // Agreement actions 1 to 4 are taken by the distributor and 5 to 9 by the
                    // supplier, so the ID range alone shows which side acted. For example, 6 falls
                    // within 5 to 9, the supplier side.
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(1, "分销商创建退款协议");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(2, "分销商修改退款协议");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(3, "分销商发表留言凭证");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(4, "分销商退货操作");
                    // The supplier entries start here at 5. Keeping the two sides in separate
                    // contiguous ranges is what lets a single comparison against 5 split
                    // distributor actions from supplier actions.
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(5, "供货商不同意退款协议");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(6, "退款协议达成，供货商同意退货");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(7, "供货商发表留言");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(8, "供货商拒绝退款");
                    // 8 rejects the refund and 9 accepts it, so the supplier's two answers are
                    // adjacent IDs at the end of the range.
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(9, "供货商同意退款");

                    #endregion

                    #region//收到退货
                    // Receipt of returned goods is a two-value table, with 1 for received and 2
                    // for not received. There is no 0, so a default integer value of 0 matches
                    // neither row.
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(1, "收到货物");
                    // A third outcome would need a new ID after 2. Reusing 0 would break the
                    // pattern that these two small refund tables keep, where every real value
                    // starts at 1.
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(2, "未收到货物");

                    #endregion

                    #region //退货协议
                    // The return agreement uses the same 1/2 shape as the receipt table, with 1
                    // for agree and 2 for refuse. The tables are separate, so a value must be read
                    // against the table for its own field even though the numbers coincide.
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(1, "同意退货");
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(2, "拒绝退货");

                    #endregion

                    #region //退款原因
                    // Refund reasons run from 1 to 9 without gaps, and the seller-side causes, 1,
                    // 3 and 4, are interleaved with the others rather than grouped into a range.
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(1, "卖家缺货");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(2, "与卖家协商一致退款");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(3, "未按约定时间发货");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(4, "卖家虚拟发货");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(5, "商品质量问题");
                    // Reasons 5 and 6 both concern the goods received: one covers quality and the
                    // other a mismatch with what was ordered. They are kept as distinct IDs, so
                    // reports can separate the two.
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(6, "收到商品不符");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(7, "退运费");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(8, "发票问题");
                    // 9 其他 is the catch-all. Any cause not listed above is recorded under this one
                    // ID, so its share in counts grows with every case the earlier eight do not
                    // cover.
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(9, "其他");

                    #endregion
                    #endregion





                }

                // Returns the same trade set to every caller, so an edit made by one caller is
                // seen by all later readers.
                return _TradeItemInfoInstance;
            }
        }

        /// <summary>
        /// 省市静态信息
        /// </summary>
        public static ProvinceAndCityInfoDataSet ProvinceAndCityInfoInstance
        {
            // Returns the shared region set, built on first read. Unlike the goods set, its rows
            // take no parent row: each row is just a province string and a city string.
            get 
            {
                // The null check alone decides whether the region rows are added. After the first
                // build, later reads go straight to the return.
                if (_ProvinceAndCityInfoInstance == null)
                {
                    // Assigned before the rows are added, as with the other two sets, so a failure
                    // part-way through leaves a partial list that later reads keep returning.
                    _ProvinceAndCityInfoInstance = new ProvinceAndCityInfoDataSet();

                    #region 大陆所有省份和城市
                    // Each call adds one province/city pair. The province text is repeated on
                    // every row instead of being stored once, so grouping or filtering by province
                    // relies on exact string equality, and a province spelled differently in one
                    // row would form its own group. Each mainland block opens with its capital,
                    // followed by the other places of that province.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "合肥");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "安庆");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "蚌埠");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "亳州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "巢湖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "滁州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "阜阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "贵池");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "淮北");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "淮化");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "淮南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "黄山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "九华山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "六安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "马鞍山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "宿州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "铜陵");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "屯溪");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "芜湖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("安徽", "宣城");
                    // 北京 has a single row whose city equals the province, so a two-level picker
                    // shows the same name at both levels. 重庆 and 天津 follow the same form.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("北京", "北京");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("重庆", "重庆");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "福州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "福安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "龙岩");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "南平");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "宁德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "莆田");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "泉州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "三明");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "邵武");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "石狮");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "永安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "武夷山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "厦门");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("福建", "漳州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "兰州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "白银");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "定西");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "敦煌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "甘南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "金昌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "酒泉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "临夏");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "嘉峪关");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "平凉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "天水");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "武都");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "武威");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "西峰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("甘肃", "张掖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "广州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "潮阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "潮州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "澄海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "东莞");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "佛山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "河源");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "惠州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "江门");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "揭阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "开平");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "茂名");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "梅州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "清远");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "汕头");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "汕尾");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "韶关");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "深圳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "顺德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "阳江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "英德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "云浮");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "增城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "湛江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "肇庆");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "中山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广东", "珠海");
                    // Provinces are stored in short form, for example 广西 and, further down, 内蒙古,
                    // 宁夏, 新疆 and 西藏. Input carrying a longer administrative name will not match
                    // these rows by equality.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "南宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "百色");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "北海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "桂林");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "防城港");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "河池");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "贺州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "柳州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "钦州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "梧州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("广西", "玉林");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "贵阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "安顺");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "毕节");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "都匀");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "凯里");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "六盘水");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "铜仁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "兴义");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "玉屏");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("贵州", "遵义");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "海口");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "儋县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "陵水");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "琼海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "三亚");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "五指山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海南", "万宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "石家庄");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "保定");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "北戴河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "沧州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "承德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "丰润");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "邯郸");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "衡水");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "廊坊");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "南戴河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "秦皇岛");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "唐山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "新城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "邢台");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河北", "张家口");
                    // Rows for one province are always added consecutively, so scanning until the
                    // province text changes collects a whole block. That property holds only while
                    // new rows are inserted next to their own province.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "哈尔滨");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "北安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "大庆");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "大兴安岭");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "鹤岗");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "黑河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "佳木斯");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "鸡西");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "牡丹江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "齐齐哈尔");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "七台河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "双鸭山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "绥化");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("黑龙江", "伊春");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "郑州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "安阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "鹤壁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "潢川");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "焦作");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "济源");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "开封");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "漯河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "洛阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "南阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "平顶山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "濮阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "三门峡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "商丘");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "新乡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "信阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "许昌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "周口");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("河南", "驻马店");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "武汉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "恩施");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "鄂州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "黄冈");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "黄石");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "荆门");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "荆州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "潜江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "十堰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "随州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "武穴");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "仙桃");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "咸宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "襄阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "襄樊");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "孝感");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖北", "宜昌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "长沙");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "常德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "郴州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "衡阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "怀化");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "吉首");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "娄底");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "邵阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "湘潭");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "益阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "岳阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "永州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "张家界");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("湖南", "株洲");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "南京");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "常熟");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "常州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "海门");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "淮安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "江都");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "江阴");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "昆山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "连云港");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "南通");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "启东");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "沭阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "宿迁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "苏州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "太仓");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "泰州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "同里");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "无锡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "徐州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "盐城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "扬州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "宜兴");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "仪征");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "张家港");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "镇江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江苏", "周庄");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "南昌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "抚州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "赣州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "吉安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "景德镇");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "井冈山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "九江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "庐山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "萍乡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "上饶");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "新余");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "宜春");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("江西", "鹰潭");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "长春");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "白城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "白山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "珲春");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "辽源");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "梅河");
                    // The city 吉林 has the same name as its province, as in the single-row
                    // municipality entries. A search by name alone cannot tell province from city,
                    // so match on both columns.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "吉林");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "四平");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "松原");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "通化");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("吉林", "延吉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "沈阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "鞍山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "本溪");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "朝阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "大连");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "丹东");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "抚顺");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "阜新");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "葫芦岛");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "锦州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "辽阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "盘锦");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "铁岭");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("辽宁", "营口");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "呼和浩特");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "阿拉善盟");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "包头");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "赤峰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "东胜");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "海拉尔");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "集宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "临河");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "通辽");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "乌海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "乌兰浩特");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("内蒙古", "锡林浩特");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("宁夏", "银川");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("宁夏", "固原");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("宁夏", "石嘴山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("宁夏", "吴忠");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "西宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "德令哈");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "格尔木");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "共和");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "海东");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "海晏");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "玛沁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "同仁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("青海", "玉树");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "济南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "滨州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "兖州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "德州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "东营");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "菏泽");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "济宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "莱芜");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "聊城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "临沂");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "蓬莱");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "青岛");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "曲阜");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "日照");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "泰安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "潍坊");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "威海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "烟台");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "枣庄");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山东", "淄博");
                    // 上海 has three rows, its own name plus two places within it, so unlike 北京 and
                    // 天津 it cannot be treated as a one-city entry.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("上海", "上海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("上海", "崇明");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("上海", "朱家角");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "太原");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "长治");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "大同");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "候马");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "晋城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "离石");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "临汾");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "宁武");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "朔州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "忻州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "阳泉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "榆次");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("山西", "运城");
                    // 陕西 and 山西 differ by one character. Because matching is by string, the two
                    // must be kept apart exactly as written, and a one-character typo moves a row
                    // to the other province.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "西安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "安康");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "宝鸡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "汉中");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "渭南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "商州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "绥德");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "铜川");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "咸阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "延安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("陕西", "榆林");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "成都");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "巴中");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "达州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "德阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "都江堰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "峨眉山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "广安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "广元");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "九寨沟");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "康定");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "乐山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "泸州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "马尔康");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "绵阳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "眉山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "南充");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "内江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "攀枝花");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "遂宁");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "汶川");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "西昌");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "雅安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "宜宾");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "自贡");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("四川", "资阳");
                    // 天津, like 北京 and 重庆, is a single row with matching province and city names.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("天津", "天津");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "乌鲁木齐");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "阿克苏");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "阿勒泰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "阿图什");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "博乐");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "昌吉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "东山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "哈密");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "和田");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "喀什");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "克拉玛依");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "库车");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "库尔勒");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "奎屯");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "石河子");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "塔城");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "吐鲁番");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("新疆", "伊宁");
                    // The 西藏 block starts with its capital, like the other mainland blocks, so
                    // taking the first row per province gives each capital for every province up
                    // to 浙江.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "拉萨");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "阿里");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "昌都");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "林芝");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "那曲");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "日喀则");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("西藏", "山南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "昆明");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "大理");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "保山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "楚雄");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "东川");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "个旧");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "景洪");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "开远");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "临沧");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "丽江");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "六库");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "潞西");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "曲靖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "思茅");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "文山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "西双版纳");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "玉溪");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "中甸");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("云南", "昭通");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "杭州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "安吉");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "慈溪");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "定海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "奉化");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "海盐");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "黄岩");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "湖州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "嘉兴");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "金华");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "临安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "临海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "丽水");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "宁波");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "瓯海");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "平湖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "千岛湖");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "衢州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "江山");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "瑞安");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "绍兴");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "嵊州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "台州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "温岭");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "温州");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("浙江", "舟山");
                    // 香港 and 澳门 come after the mainland provinces, so insertion order is not a
                    // single alphabetical order across all rows. Sort explicitly wherever the
                    // order shown to users matters.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("香港", "香港");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("香港", "九龙");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("香港", "新界");
                    // 澳门 has one row whose city equals its province name, the same form as the
                    // single-row municipalities above.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("澳门", "澳门");
                    #endregion

                    #region  台湾所有省份和城市
                    // Taiwan rows go into the same ProvinceAndCity table with 台湾 as the province.
                    // City names and names ending in 县 share one list, so pairs such as 台北 and 台北县
                    // are separate rows.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台北");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "基隆");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台南");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台中");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "新竹");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "嘉义");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "高雄");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "金门县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "南投县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台北县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "宜兰县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "新竹县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "桃园县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "苗栗县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台中县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "彰化县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "嘉义县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "云林县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台南县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "高雄县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "屏东县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "台东县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "花莲县");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "澎湖县");
                    // 其它 is a catch-all city under 台湾 and the only such entry within a named
                    // province. The overseas block below ends with its own 其它国家 row.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("台湾", "其它");
                    #endregion

                    #region  海外所有国家和地区
                    // Overseas rows put the fixed text 海外 in the province column and a country
                    // name in the city column. Code reading the city column must not assume it
                    // always holds a city.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "美国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "英国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "法国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "瑞士");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "澳洲");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "新西兰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "加拿大");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "奥地利");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "韩国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "日本");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "德国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "意大利");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "西班牙");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "俄罗斯");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "泰国");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "印度");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "荷兰");
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "新加坡");
                    // 其它国家 is the overseas catch-all and the last row added to the table.
                    _ProvinceAndCityInfoInstance.ProvinceAndCity.AddProvinceAndCityRow("海外", "其它国家");
                    #endregion

                    
                }

                // Returns the newly filled or already existing region set. Like the other two
                // properties, it hands out the one shared instance.
                return _ProvinceAndCityInfoInstance;
            }
        }
    }
}
