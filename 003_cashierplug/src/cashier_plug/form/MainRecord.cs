/*
 * Runs a three-tab reconciliation window: a payment summary split by channel, a paged list of
 * payment orders and a paged list of refund orders. Each tab reads its own date pickers and
 * filters and builds a request for MerchantApiUtil. RunQuery sends that request on a background
 * task and binds the result back on the UI thread. Queries start when the form is shown, when the
 * tab changes, when a filter, quick-range button or pager changes, and from the shortcuts in
 * ProcessCmdKey. The last summary stays in totalResult for printing. Order rows can reprint a
 * ticket or open the refund window for that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using cashier_common.client.Util;
using cashier_common.util;
using cashier_common.util.Print.PModel;
using cashier_common.util.win32api;
using cashier_core.merchant;
using cashier_core.merchant.param;
using cashier_core.merchant.result;
using cashier_core.merchant.util;
using cashier_core.util;
using cashier_plug.ucontrol;
using cashier_plug.util;
using CCWin.SkinControl;
using cashier_plug.util.PrintModel;

namespace cashier_plug.form
{
    /// <summary>
    /// 对账：收银汇总、收银对账、退款对账
    /// </summary>
    public partial class MainRecord
    {
        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinPictureBox picLogo;
        private CCWin.SkinControl.SkinTabControl skintab;
        private CCWin.SkinControl.SkinTabPage tabPageTotal;
        private CCWin.SkinControl.SkinPanel skinPanel6;
        private CCWin.SkinControl.SkinLabel skinLabel13;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox3;
        private CCWin.SkinControl.SkinLabel lblOtherRound;
        private CCWin.SkinControl.SkinLabel skinLabel35;
        private CCWin.SkinControl.SkinLabel lblOtherRefund;
        private CCWin.SkinControl.SkinLabel skinLabel37;
        private CCWin.SkinControl.SkinLabel lblOtherSuccess;
        private CCWin.SkinControl.SkinLabel skinLabel39;
        private CCWin.SkinControl.SkinLabel lblOtherTotal;
        private CCWin.SkinControl.SkinLabel skinLabel41;
        private CCWin.SkinControl.SkinPanel skinPanel2;
        private CCWin.SkinControl.SkinLabel skinLabel11;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox1;
        private CCWin.SkinControl.SkinLabel lblUnionRound;
        private CCWin.SkinControl.SkinLabel skinLabel12;
        private CCWin.SkinControl.SkinLabel lblUnionRefund;
        private CCWin.SkinControl.SkinLabel skinLabel14;
        private CCWin.SkinControl.SkinLabel lblUnionSuccess;
        private CCWin.SkinControl.SkinLabel skinLabel16;
        private CCWin.SkinControl.SkinLabel lblUnionTotal;
        private CCWin.SkinControl.SkinLabel skinLabel18;
        private CCWin.SkinControl.SkinPanel skinPanel4;
        private CCWin.SkinControl.SkinLabel skinLabel10;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox7;
        private CCWin.SkinControl.SkinLabel lblWxRound;
        private CCWin.SkinControl.SkinLabel skinLabel52;
        private CCWin.SkinControl.SkinLabel lblWxRefund;
        private CCWin.SkinControl.SkinLabel skinLabel54;
        private CCWin.SkinControl.SkinLabel lblWxSuccess;
        private CCWin.SkinControl.SkinLabel skinLabel56;
        private CCWin.SkinControl.SkinLabel lblWxTotal;
        private CCWin.SkinControl.SkinLabel skinLabel58;
        private CCWin.SkinControl.SkinPanel skinPanel3;
        private CCWin.SkinControl.SkinLabel skinLabel9;
        private CCWin.SkinControl.SkinLabel lblAlipayRound;
        private CCWin.SkinControl.SkinLabel skinLabel50;
        private CCWin.SkinControl.SkinLabel lblAlipayRefund;
        private CCWin.SkinControl.SkinLabel skinLabel48;
        private CCWin.SkinControl.SkinLabel lblAlipaySuccess;
        private CCWin.SkinControl.SkinLabel skinLabel46;
        private CCWin.SkinControl.SkinLabel lblAlipayTotal;
        private CCWin.SkinControl.SkinLabel skinLabel43;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox6;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinLabel skinLabel27;
        private CCWin.SkinControl.SkinLabel skinLabel26;
        private CCWin.SkinControl.SkinLabel lblRefundAmount;
        private CCWin.SkinControl.SkinLabel lblPayAmount;
        private CCWin.SkinControl.SkinLabel lblFailPayAmount;
        private CCWin.SkinControl.SkinLabel lblMchFeeAmount;
        private CCWin.SkinControl.SkinLabel lblRefundCount;
        private CCWin.SkinControl.SkinLabel lblPayCount;
        private CCWin.SkinControl.SkinLabel lblFailPayCount;
        private CCWin.SkinControl.SkinLabel lblAllPayAmount;
        private CCWin.SkinControl.SkinLabel lblAllPayCount;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel45;
        private CCWin.SkinControl.SkinButton btnTotalPrint;
        private CCWin.SkinControl.SkinButton btnTotalQuery;
        private System.Windows.Forms.DateTimePicker dtTotalEnd;
        private System.Windows.Forms.DateTimePicker dtTotalBegin;
        private CCWin.SkinControl.SkinButton btnTotalMonth;
        private CCWin.SkinControl.SkinButton btnTotalSevenDay;
        private CCWin.SkinControl.SkinButton btnTotalYesterday;
        private CCWin.SkinControl.SkinButton btnTotalToday;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CCWin.SkinControl.SkinTabPage tabPageOrder;
        private CCWin.SkinControl.SkinWaterTextBox txtOrderNo;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtBegin;
        private CCWin.SkinControl.SkinButton btnMonth;
        private CCWin.SkinControl.SkinButton btnSevenDay;
        private CCWin.SkinControl.SkinButton btnYesterday;
        private CCWin.SkinControl.SkinButton btnToday;
        private System.Windows.Forms.ComboBox ddlState;
        private cashier_plug.ucontrol.PagerControl pagerOrder;
        private CCWin.SkinControl.SkinButton btnSearch;
        private System.Windows.Forms.ComboBox ddlPayType;
        private CCWin.SkinControl.SkinDataGridView dgvPayOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn wayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn refundStateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn successTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountYuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn payOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mchOrderNo;
        private System.Windows.Forms.DataGridViewLinkColumn print;
        private System.Windows.Forms.DataGridViewLinkColumn refund;
        private CCWin.SkinControl.SkinTabPage skinTabRefund;
        private CCWin.SkinControl.SkinWaterTextBox txtRefundOrderNo;
        private CCWin.SkinControl.SkinButton btnRefundMonth;
        private CCWin.SkinControl.SkinButton btnRefundSevenDay;
        private CCWin.SkinControl.SkinButton btnRefundYesterday;
        private CCWin.SkinControl.SkinButton btnRefundToday;
        private System.Windows.Forms.DateTimePicker dtRefundEnd;
        private System.Windows.Forms.DateTimePicker dtRefundBegin;
        private cashier_plug.ucontrol.PagerControl pagerRefund;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton btnRefundQuery;
        private System.Windows.Forms.ComboBox ddlRefundState;
        private CCWin.SkinControl.SkinDataGridView dgvRefundOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn2;
        private CCWin.SkinControl.SkinLabel lblMerchant;
        private CCWin.SkinControl.SkinLabel skinLabel15;
        private CCWin.SkinControl.SkinLabel skinLabel17;

        /// <summary>
        /// The last summary queried, which the print button sends to the printer.
        /// </summary>
        private OrderCountInfoResult totalResult;

        /// <summary>
        /// Prepares grids, filter lists and default date ranges once. The filter combos get their
        /// data here while the form is still hidden, so the Visible guards in their change handlers
        /// keep this setup from starting queries.
        /// </summary>
        public MainRecord()
        {
            InitializeComponent();
            // Called after InitializeComponent so that the designer-created controls already
            // exist.
            pic_size();
            // With automatic column generation off, the grids show only the designer columns,
            // filled through each column's DataPropertyName; extra properties on the bound records
            // stay hidden.
            dgvPayOrder.AutoGenerateColumns = false;
            dgvRefundOrder.AutoGenerateColumns = false;
            BindFilter(ddlPayType, new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("WECHAT", "微信"),
                new KeyValuePair<string, string>("ALIPAY", "支付宝"),
                new KeyValuePair<string, string>("YSFPAY", "银联"),
                new KeyValuePair<string, string>("OTHER", "其他")
            });
            // The status lists come from the Status and RefundStatus enums; each key is the enum's
            // ToString text and goes into the query as the state filter.
            BindFilter(ddlState, EnumTools.EnumToIList<Status>().Select(p => new KeyValuePair<string, string>(p.Key.ToString(), p.Value)).ToList());
            BindFilter(ddlRefundState, EnumTools.EnumToIList<RefundStatus>().Select(p => new KeyValuePair<string, string>(p.Key.ToString(), p.Value)).ToList());
            // All three tabs start on today's range, from 00:00:00 to 23:59:59.
            SetRange(dtTotalBegin, dtTotalEnd, DateTime.Today, DateTime.Today);
            SetRange(dtBegin, dtEnd, DateTime.Today, DateTime.Today);
            SetRange(dtRefundBegin, dtRefundEnd, DateTime.Today, DateTime.Today);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; base.Dispose still runs
            // on every path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MainRecord_Load(object sender, EventArgs e)
        {
            Common.screen_center(this);
        }

        /// <summary>
        /// Runs on both show and hide, but only a show does anything. Each show reloads the
        /// merchant name from Config.terminal and queries whichever tab is selected, so reopening
        /// the window always refreshes it.
        /// </summary>
        private void MainRecord_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                lblMerchant.Text = Config.terminal.mchName;
                QueryCurrent();
            }
        }

        /// <summary>
        /// 过滤下拉框：首项"全部"不带条件
        /// </summary>
        private void BindFilter(ComboBox combo, List<KeyValuePair<string, string>> items)
        {
            // The list passed in is changed in place. The "全部" entry has an empty key, and ToQuery
            // drops empty values, so choosing it sends no condition at all.
            items.Insert(0, new KeyValuePair<string, string>("", "全部"));
            combo.DataSource = items;
            // SelectedValue therefore returns the Key string; QueryOrder and QueryRefund cast it
            // to string.
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        /// <summary>
        /// Widens the range to whole days: begin becomes midnight of from and end becomes one
        /// second before midnight after to. If from and to are the same day D, the range runs from
        /// D 00:00:00 to D 23:59:59.
        /// </summary>
        private void SetRange(DateTimePicker begin, DateTimePicker end, DateTime from, DateTime to)
        {
            begin.Value = from.Date;
            end.Value = to.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Both ends are written as yyyy-MM-dd HH:mm:ss and placed into the
        /// MethodPath.QUERY_PARAM_DATE template to form the queryDateRange value.
        /// </summary>
        private static string DateRange(DateTimePicker begin, DateTimePicker end)
        {
            return string.Format(MethodPath.QUERY_PARAM_DATE, begin.Value.ToString("yyyy-MM-dd HH:mm:ss"), end.Value.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 列表查询参数拼接为查询串
        /// </summary>
        private static string ToQuery(object param)
        {
            // The parameter object becomes key/value pairs through
            // DataObjectConverter.ObjectToDic. Null or empty values are removed, and every
            // remaining value is URL-encoded. With no filters at all the result is a bare "?".
            return "?" + string.Join("&", DataObjectConverter.ObjectToDic(param).Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Key + "=" + EncodeUtil.OAuthUrlEncode(p.Value)));
        }

        /// <summary>
        /// Runs a merchant query off the UI thread and binds its result on it.
        /// </summary>
        private void RunQuery<T>(Func<T> query, Action<T> bind, string name)
        {
            // Each call starts a separate task, and nothing cancels an earlier one. Overlapping
            // queries therefore bind in the order their tasks finish.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    T result = query();
                    // BeginInvoke posts the binding to the UI thread, because controls cannot be
                    // changed from the pool thread. bind may receive null, and each bind handles
                    // that case.
                    BeginInvoke(new Action(() => bind(result)));
                }
                catch (System.Net.WebException ex)
                {
                    // Network failures show a tip as well as a log entry. Any other exception is
                    // only logged. In both cases bind is never called, so the grid or labels keep
                    // their previous contents.
                    FormUtil.msg("网络异常，请检查网络或重试", MessageType.tip, FormObject.main);
                    Logger.Default.Error(name, ex);
                }
                catch (Exception ex)
                {
                    Logger.Default.Error(name, ex);
                }
            });
        }

        private void QueryCurrent()
        {
            // The tab index picks the query: 0 summary, 1 orders, 2 refunds. Any other index does
            // nothing. The list tabs go back to page 1 because a fresh query can change the page
            // count.
            switch (skintab.SelectedIndex)
            {
                case 0: QueryTotal(); break;
                case 1: pagerOrder.PageIndex = 1; QueryOrder(); break;
                case 2: pagerRefund.PageIndex = 1; QueryRefund(); break;
            }
        }

        #region 收银汇总
        private void QueryTotal()
        {
            // The summary request is one formatted string built from the terminal's merchant, app
            // and store ids plus both picker values, taken exactly as shown and not widened to
            // whole days.
            string param = string.Format(MethodPath.ORDER_TOTAL_PARAM, Config.terminal.mchNo, Config.terminal.appId, Config.terminal.storeId,
                dtTotalBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtTotalEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            RunQuery(() => MerchantApiUtil.queryOrderCount(param), BindTotal, "[收银汇总查询异常]");
        }

        private void BindTotal(OrderCountInfoResult result)
        {
            // The field is set before the null check, so an empty result also clears the stored
            // summary and the print button refuses to print stale data. On null the labels keep
            // their old values.
            totalResult = result;
            if (result == null)
            {
                FormUtil.msg("暂无汇总数据", MessageType.tip, FormObject.main);
                return;
            }
            lblAllPayCount.Text = result.allPayCount.ToString();
            // Amounts go through Common.MONEY before display; counts are shown as raw numbers.
            lblAllPayAmount.Text = Common.MONEY(result.allPayAmount.ToString());
            lblPayCount.Text = result.payCount.ToString();
            lblPayAmount.Text = Common.MONEY(result.payAmount.ToString());
            lblFailPayCount.Text = result.failPayCount.ToString();
            lblFailPayAmount.Text = Common.MONEY(result.failPayAmount.ToString());
            lblRefundCount.Text = result.refundCount.ToString();
            lblRefundAmount.Text = Common.MONEY(result.refundAmount.ToString());
            lblMchFeeAmount.Text = Common.MONEY(result.mchFeeAmount.ToString());
            BindWay(result.WECHAT, lblWxTotal, lblWxSuccess, lblWxRefund, lblWxRound);
            BindWay(result.ALIPAY, lblAlipayTotal, lblAlipaySuccess, lblAlipayRefund, lblAlipayRound);
            BindWay(result.YSFPAY, lblUnionTotal, lblUnionSuccess, lblUnionRefund, lblUnionRound);
            BindWay(result.OTHER, lblOtherTotal, lblOtherSuccess, lblOtherRefund, lblOtherRound);
        }

        /// <summary>
        /// Fills one channel row. A missing channel is replaced by a default result with round 100,
        /// so it shows default counts and "100%", the same text the designer starts with.
        /// </summary>
        private static void BindWay(CountResult way, Label total, Label success, Label refund, Label round)
        {
            way = way ?? new CountResult { round = 100 };
            total.Text = way.allCount + "/" + Common.MONEY(way.allAmount.ToString());
            success.Text = way.payCount + "/" + Common.MONEY(way.payAmount.ToString());
            refund.Text = way.refundCount + "/" + Common.MONEY(way.refundAmount.ToString());
            // "0.##" keeps up to two decimals and drops trailing zeros: 100 shows as "100%", 98.5
            // as "98.5%", 66.666 as "66.67%".
            round.Text = way.round.ToString("0.##") + "%";
        }

        private void btnTotalQuery_Click(object sender, EventArgs e)
        {
            QueryTotal();
        }

        private void btnTotalPrint_Click(object sender, EventArgs e)
        {
            if (totalResult == null)
            {
                FormUtil.msg("请先查询汇总数据", MessageType.tip, FormObject.main);
                return;
            }
            // The field is copied into a local first, so a query that finishes while printing
            // cannot change what the task prints.
            OrderCountInfoResult result = totalResult;
            // Printing runs on a pool task, so a slow printer does not freeze the window.
            Task.Factory.StartNew(() => PrintOrder.Instance.EscPos_PrintTotalLPT(result));
        }

        private void btnTotalToday_Click(object sender, EventArgs e)
        {
            SetRange(dtTotalBegin, dtTotalEnd, DateTime.Today, DateTime.Today);
            QueryTotal();
        }

        private void btnTotalYesterday_Click(object sender, EventArgs e)
        {
            SetRange(dtTotalBegin, dtTotalEnd, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
            QueryTotal();
        }

        private void btnTotalSevenDay_Click(object sender, EventArgs e)
        {
            // AddDays(-6) through today is seven calendar days, counting today.
            SetRange(dtTotalBegin, dtTotalEnd, DateTime.Today.AddDays(-6), DateTime.Today);
            QueryTotal();
        }

        private void btnTotalMonth_Click(object sender, EventArgs e)
        {
            // AddDays(1 - Day) lands on the first of the month: on the 15th it adds -14. On the
            // 1st it adds 0, so the range is just today.
            SetRange(dtTotalBegin, dtTotalEnd, DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today);
            QueryTotal();
        }
        #endregion

        #region 收银对账
        private void QueryOrder()
        {
            // Every filter is sent as typed or selected. An empty order number, or "全部" in either
            // combo, is dropped later by ToQuery.
            OrderListParam param = new OrderListParam
            {
                storeId = Config.terminal.storeId,
                pageNumber = pagerOrder.PageIndex,
                pageSize = pagerOrder.PageSize,
                queryDateRange = DateRange(dtBegin, dtEnd),
                state = (string)ddlState.SelectedValue,
                payOrderId = txtOrderNo.Text.Trim(),
                wayCodeType = (string)ddlPayType.SelectedValue
            };
            string query = ToQuery(param);
            RunQuery(() => MerchantApiUtil.queryOrderList(query), result =>
            {
                // A null result binds an empty list instead of null, which clears the rows and
                // keeps the grid's column layout. The record count drops to 0 at the same time.
                dgvPayOrder.DataSource = result == null ? new List<OrderInfoResult>() : result.records;
                pagerOrder.RecordCount = result == null ? 0 : result.total;
            }, "[收银对账查询异常]");
        }

        /// <summary>
        /// A new filter can change the number of pages, so the search restarts at page 1 before
        /// querying.
        /// </summary>
        private void SearchOrder()
        {
            pagerOrder.PageIndex = 1;
            QueryOrder();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchOrder();
        }

        /// <summary>
        /// The pager's new PageIndex is read inside QueryOrder; the filters are left as they are.
        /// </summary>
        private void pagerOrder_OnPageChanged(object sender, EventArgs e)
        {
            QueryOrder();
        }

        private void ddlPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the DataSource binding in the constructor, and changes made while the window
            // is hidden, from firing requests.
            if (Visible) SearchOrder();
        }

        private void ddlState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible) SearchOrder();
        }

        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled stops the Enter character from reaching the text box.
            // ProcessCmdKey lets Enter through for text boxes so that it arrives here.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SearchOrder();
            }
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            SetRange(dtBegin, dtEnd, DateTime.Today, DateTime.Today);
            SearchOrder();
        }

        private void btnYesterday_Click(object sender, EventArgs e)
        {
            SetRange(dtBegin, dtEnd, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
            SearchOrder();
        }

        private void btnSevenDay_Click(object sender, EventArgs e)
        {
            SetRange(dtBegin, dtEnd, DateTime.Today.AddDays(-6), DateTime.Today);
            SearchOrder();
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            SetRange(dtBegin, dtEnd, DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today);
            SearchOrder();
        }

        /// <summary>
        /// 链接列显示文字；只有支付成功的订单可退款
        /// </summary>
        private void dgvPayOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A negative row index means a header cell, which keeps its header text.
            if (e.RowIndex < 0) return;
            var column = dgvPayOrder.Columns[e.ColumnIndex];
            if (column == print)
            {
                // The link columns have no DataPropertyName, so their cells have no value of their
                // own. The caption shown as the link comes from here.
                e.Value = print.Text;
            }
            else if (column == refund)
            {
                var row = dgvPayOrder.Rows[e.RowIndex].DataBoundItem as OrderInfoResult;
                // Rows whose state is not SUCCESS, and rows not bound to an OrderInfoResult, get
                // an empty caption, so no refund link text appears.
                e.Value = row != null && row.state == (int)Status.SUCCESS ? refund.Text : "";
            }
        }

        /// <summary>
        /// 补打小票或跳转退款
        /// </summary>
        private void dgvPayOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row, or on rows without an OrderInfoResult behind them, are
            // ignored.
            if (e.RowIndex < 0) return;
            var row = dgvPayOrder.Rows[e.RowIndex].DataBoundItem as OrderInfoResult;
            if (row == null) return;
            var column = dgvPayOrder.Columns[e.ColumnIndex];
            if (column == print)
            {
                // The list record is mapped onto an Order with BeanUtils.Mapper. amount is then
                // replaced with the record's amountYuan, the same value the amount column shows.
                Order order = BeanUtils.Mapper<Order, OrderInfoResult>(row);
                order.amount = row.amountYuan;
                // The reprint is queued on QueueThread rather than printed here, so the click
                // returns at once.
                QueueThread.Instance().EnqueueTask(new PrintTicketEntity() { TicketType = TicketType.PaySuccessTicket, order = order, IsMake = true });
            }
            else if (column == refund && row.state == (int)Status.SUCCESS)
            {
                FormObject.ShowRefund(row.payOrderId);
            }
        }
        #endregion

        #region 退款对账
        private void QueryRefund()
        {
            // One box holds either kind of number: the same trimmed text is sent as both
            // payOrderId and refundOrderId.
            string no = txtRefundOrderNo.Text.Trim();
            RefundOrderListParam param = new RefundOrderListParam
            {
                storeId = Config.terminal.storeId,
                pageNumber = pagerRefund.PageIndex,
                pageSize = pagerRefund.PageSize,
                queryDateRange = DateRange(dtRefundBegin, dtRefundEnd),
                state = (string)ddlRefundState.SelectedValue,
                payOrderId = no,
                refundOrderId = no
            };
            string query = ToQuery(param);
            RunQuery(() => MerchantApiUtil.queryRefundList(query), result =>
            {
                // As with orders, a null result clears the grid with an empty list and sets the
                // count to 0.
                dgvRefundOrder.DataSource = result == null ? new List<RefundInfoResult>() : result.records;
                pagerRefund.RecordCount = result == null ? 0 : result.total;
            }, "[退款对账查询异常]");
        }

        private void SearchRefund()
        {
            pagerRefund.PageIndex = 1;
            QueryRefund();
        }

        private void btnRefundQuery_Click(object sender, EventArgs e)
        {
            SearchRefund();
        }

        private void pagerRefund_OnPageChanged(object sender, EventArgs e)
        {
            QueryRefund();
        }

        private void ddlRefundState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guarded by Visible for the same reason as the order filters.
            if (Visible) SearchRefund();
        }

        private void txtRefundOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SearchRefund();
            }
        }

        private void btnRefundToday_Click(object sender, EventArgs e)
        {
            SetRange(dtRefundBegin, dtRefundEnd, DateTime.Today, DateTime.Today);
            SearchRefund();
        }

        private void btnRefundYesterday_Click(object sender, EventArgs e)
        {
            SetRange(dtRefundBegin, dtRefundEnd, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
            SearchRefund();
        }

        private void btnRefundSevenDay_Click(object sender, EventArgs e)
        {
            SetRange(dtRefundBegin, dtRefundEnd, DateTime.Today.AddDays(-6), DateTime.Today);
            SearchRefund();
        }

        private void btnRefundMonth_Click(object sender, EventArgs e)
        {
            SetRange(dtRefundBegin, dtRefundEnd, DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today);
            SearchRefund();
        }
        #endregion

        private void skintab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A hidden window queries when it is shown (VisibleChanged).
            if (Visible) QueryCurrent();
        }

        private void picLogo_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first, so the system move started by the message takes
            // over the drag. The borderless window can then be moved by dragging its logo.
            Win32Api.ReleaseCapture();
            Win32Api.SendMessage(Handle, 0x0112 /*WM_SYSCOMMAND*/, 61456 + 0x2/*SC_MOVE + HTCAPTION*/, 0);
        }

        /// <summary>
        /// 今天-A、昨天-B、近七日-C、本月-D；切换-Tab、查询-F5或确认键、打印汇总-F6、分页-左右箭头
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a text box has focus, Enter and plain letters go to the box, so typing an
            // order number does not trigger the letter shortcuts. keyData includes modifier flags,
            // so Shift+letter lies outside the A..Z range and falls to the switch below.
            if (ActiveControl is TextBoxBase && (keyData == Keys.Enter || keyData >= Keys.A && keyData <= Keys.Z))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // One row per tab, in tab order, with the buttons ordered Today, Yesterday, Seven
            // days, Month to match keys A to D.
            SkinButton[][] quick =
            {
                new[] { btnTotalToday, btnTotalYesterday, btnTotalSevenDay, btnTotalMonth },
                new[] { btnToday, btnYesterday, btnSevenDay, btnMonth },
                new[] { btnRefundToday, btnRefundYesterday, btnRefundSevenDay, btnRefundMonth }
            };
            // Only the two list tabs have a pager; on the summary tab it stays null and the arrow
            // keys fall through to normal handling.
            PagerControl pager = skintab.SelectedIndex == 1 ? pagerOrder : skintab.SelectedIndex == 2 ? pagerRefund : null;
            switch (keyData)
            {
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                    // keyData - Keys.A gives 0 to 3 and picks that button on the current tab's
                    // row. PerformClick runs the button's own handler, so the range is set and the
                    // query runs exactly as with a mouse click.
                    quick[skintab.SelectedIndex][keyData - Keys.A].PerformClick();
                    return true;
                case Keys.Tab:
                    // The index wraps from the last tab back to 0. Setting SelectedIndex raises
                    // skintab_SelectedIndexChanged, which queries the new tab.
                    skintab.SelectedIndex = (skintab.SelectedIndex + 1) % skintab.TabCount;
                    return true;
                case Keys.F5:
                case Keys.Enter:
                    // On the list tabs QueryCurrent resets the page to 1, the same as pressing
                    // that tab's search button.
                    QueryCurrent();
                    return true;
                case Keys.F6:
                    // F6 always prints the stored summary, whichever tab is open.
                    btnTotalPrint.PerformClick();
                    return true;
                case Keys.Left:
                case Keys.Right:
                    if (pager == null) break;
                    int page = pager.PageIndex + (keyData == Keys.Left ? -1 : 1);
                    // Out-of-range pages are swallowed without a query. With 25 records and a page
                    // size of 10, page 3 starts at 20 < 25 and is allowed, while page 4 starts at
                    // 30 >= 25 and is refused. Left from page 1 gives 0 and is refused too.
                    if (page < 1 || (page - 1) * pager.PageSize >= pager.RecordCount) return true;
                    pager.PageIndex = page;
                    // The pager's index is set directly, and then the matching list is queried for
                    // the new page.
                    if (pager == pagerOrder) QueryOrder(); else QueryRefund();
                    return true;
            }
            // Keys that match no shortcut, plus arrows on the summary tab, get the default
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
