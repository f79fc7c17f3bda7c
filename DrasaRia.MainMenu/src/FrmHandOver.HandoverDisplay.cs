/*
 * Shows or hides the handover summary rows on FrmHandOver from the four transaction counts of a
 * HandoverHMaster. ShownHandOver picks one of fifteen branches by which counts are above zero,
 * makes the matching rows visible, writes caption, count and amount text into some of those rows,
 * and moves the total label lower. hideHandOver reverses only the visibility and the total label's
 * position. Both methods work on the same form controls, whose texts carry over between calls, so
 * calling hideHandOver before each new ShownHandOver keeps rows from an earlier call from staying
 * visible. Dispose releases the components container before the base form.
 */
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu { 
    public partial class FrmHandOver : BaseForm { 

        /// <summary>
        /// Lays out the handover summary rows for whichever of the four kinds of business have a
        /// positive count. Kinds fill rows top-down in the fixed order top-up, cash in/out,
        /// prepaid-visit card sale, card use. The first kind present takes row one (label4), the
        /// next row two (label12), then row three (label8) and row four (label9). This method only
        /// makes controls visible; hideHandOver hides them again and moves the total label back.
        /// </summary>
        public void ShownHandOver(HandoverHMaster handover) {
            // A null handover leaves the screen as it is. The same holds when no branch below
            // matches, for example when every count is zero.
            if (handover != null) {
                // A kind counts as present when its count is above zero. The other kinds count as
                // absent when their summed count is zero or less.
                int tTLRechargeTicket = handover.TTLRechargeTicket;
                // Each count is read once into a local, and every condition below compares these
                // locals. The cash in/out count pairs with TtlIncAmt, which is read only in
                // branches that rewrite a cash in/out row.
                int ttlIncTicket = handover.TtlIncTicket;
                // Card sale count; its amount comes from TTLTimesAmt wherever a row is rewritten
                // for card sales.
                int tTLTimesTicket = handover.TTLTimesTicket;
                // Card use count, paired with TTLTimesConsumeAmt. No top-up amount is read
                // anywhere in this method, so any row showing top-up keeps the amount already in
                // its label.
                int tTLTimesConsumeTicket = handover.TTLTimesConsumeTicket;
                // Top-up only. This branch writes no text, so row one shows whatever its labels
                // hold now. That text may have been written by an earlier call, since hideHandOver
                // restores visibility and position but not text.
                if (tTLRechargeTicket > 0 && ttlIncTicket + tTLTimesTicket + tTLTimesConsumeTicket <= 0) {
                    // Showing any row moves the overall total label from y 108 down to y 185, 77
                    // pixels, so it sits below the rows. hideHandOver puts it back.
                    lblAllAmtStr.Location = new Point(18, 185);
                    // Row one is made of pictureBox2, label4, lblRechargeTickets and lblAPAmt.
                    // Example: counts 5, 0, 0, 0 for top-up, cash, card sale and card use give 5 >
                    // 0 and a sum of 0, so this branch runs, and rows two to four keep whatever
                    // visibility they already had.
                    this.pictureBox2.Visible = true;
                    this.lblRechargeTickets.Visible = true;
                    this.lblAPAmt.Visible = true;
                    // Trace of carried-over text: a call with counts 0, 3, 0, 0 writes the cash
                    // in/out caption, "3笔" and TtlIncAmt into row one; after hideHandOver, a call
                    // with 4, 0, 0, 0 lands here and row one still shows those three texts.
                    this.label4.Visible = true;


                } else if (ttlIncTicket > 0 && tTLRechargeTicket + tTLTimesTicket + tTLTimesConsumeTicket <= 0) {
                    // Cash in/out alone. Example: counts 0, 3, 0, 0 fail the first test because
                    // top-up is 0, then pass here since 3 > 0 and 0 + 0 + 0 <= 0.
                    lblAllAmtStr.Location = new Point(18, 185);
                    // Only row one's picture is shown; no other row is touched.
                    this.pictureBox2.Visible = true;
                    // Cash in/out alone takes row one, so row one's caption, count and amount are
                    // all rewritten for it.
                    this.label4.Text = "现金收支";
                    // "N0" gives a whole number with group separators, e.g. 1234 becomes "1,234"
                    // under an English culture, followed by the per-transaction unit.
                    this.lblRechargeTickets.Text = ttlIncTicket.ToString("N0") + "笔";
                    // "N2" fixes two decimals, e.g. 56.5 becomes "56.50".
                    this.lblAPAmt.Text = handover.TtlIncAmt.ToString("N2");
                    // Whatever kind row one shows, lblRechargeTickets carries its count and
                    // lblAPAmt its amount.
                    this.lblRechargeTickets.Visible = true;
                    this.lblAPAmt.Visible = true;
                    this.label4.Visible = true;
                } else { if (tTLTimesTicket > 0 && tTLRechargeTicket + ttlIncTicket + tTLTimesConsumeTicket <= 0) {
                        // Card sale alone reuses row one exactly like the cash in/out case, with
                        // the sale count and TTLTimesAmt.
                        lblAllAmtStr.Location = new Point(18, 185);
                        this.pictureBox2.Visible = true;
                        // The caption replaces any earlier one left in label4, so row one now
                        // reads as card sales.
                        this.label4.Text = "次卡";
                        this.lblRechargeTickets.Text = tTLTimesTicket.ToString("N0") + "笔";
                        // Example: a TTLTimesAmt of 1200 becomes "1,200.00" under an English
                        // culture.
                        this.lblAPAmt.Text = handover.TTLTimesAmt.ToString("N2");
                        this.lblRechargeTickets.Visible = true;
                        this.lblAPAmt.Visible = true;
                        this.label4.Visible = true;

                    } else { if (tTLTimesConsumeTicket > 0 && tTLRechargeTicket + ttlIncTicket + tTLTimesTicket <= 0) {
                            // Card use alone, the last single-kind test. With counts that are
                            // never negative, any input reaching the next test has either no
                            // positive count or at least two.
                            lblAllAmtStr.Location = new Point(18, 185);
                            this.pictureBox2.Visible = true;
                            this.label4.Text = "次卡消费";
                            this.lblRechargeTickets.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                            // TTLTimesConsumeAmt fills lblAPAmt, the same label that holds the
                            // top-up amount when top-up is alone.
                            this.lblAPAmt.Text = handover.TTLTimesConsumeAmt.ToString("N2");
                            this.lblRechargeTickets.Visible = true;
                            this.lblAPAmt.Visible = true;
                            this.label4.Visible = true;

                        } else { if (tTLRechargeTicket > 0 && ttlIncTicket > 0 && tTLTimesTicket + tTLTimesConsumeTicket <= 0) {
                                // From here on, the two-kind cases. Top-up with cash in/out writes
                                // no text at all, so both rows show what their labels currently
                                // hold.
                                lblAllAmtStr.Location = new Point(18, 185);
                                // Row two is pictureBox9, label12, lblInOutBillNum and
                                // lblTTLInOutAmt. Example: counts 2, 4, 0, 0 pass here, and both
                                // rows become visible with their existing texts.
                                this.pictureBox2.Visible = true;
                                this.pictureBox9.Visible = true;
                                this.lblRechargeTickets.Visible = true;
                                this.lblAPAmt.Visible = true;
                                this.label4.Visible = true;
                                this.label12.Visible = true;
                                // lblInOutBillNum and lblTTLInOutAmt are written only by branches
                                // that put card sales or card use in row two, so here they show
                                // whatever those branches last wrote, if anything.
                                this.lblInOutBillNum.Visible = true;
                                this.lblTTLInOutAmt.Visible = true;

                            } else { if (tTLRechargeTicket > 0 && tTLTimesTicket > 0 && ttlIncTicket + tTLTimesConsumeTicket <= 0) {
                                    // With top-up in row one, the other kind moves to row two, and
                                    // only row two's texts are rewritten.
                                    lblAllAmtStr.Location = new Point(18, 185);
                                    // Top-up with card sales. Example: counts 1, 0, 6, 0 give 1 >
                                    // 0, 6 > 0 and 0 + 0 <= 0, so row two becomes the card sale
                                    // row.
                                    this.pictureBox2.Visible = true;
                                    this.pictureBox9.Visible = true;
                                    this.lblRechargeTickets.Visible = true;
                                    this.lblAPAmt.Visible = true;
                                    this.label4.Visible = true;
                                    this.label12.Visible = true;
                                    this.lblInOutBillNum.Visible = true;
                                    this.lblTTLInOutAmt.Visible = true;
                                    // No branch ever writes the cash in/out caption into label12,
                                    // so after this line row two keeps a visit-card caption in any
                                    // later call that leaves label12 unwritten, such as top-up
                                    // with cash in/out.
                                    this.label12.Text = "次卡";
                                    // With 6 sales this gives "6笔".
                                    this.lblInOutBillNum.Text = tTLTimesTicket.ToString("N0") + "笔";
                                    this.lblTTLInOutAmt.Text = handover.TTLTimesAmt.ToString("N2");

                                } else { if (tTLRechargeTicket > 0 && tTLTimesConsumeTicket > 0 && ttlIncTicket + tTLTimesTicket <= 0) {
                                        // Top-up with card use; same shape as the card sale pair,
                                        // taking the card use count and TTLTimesConsumeAmt for row
                                        // two.
                                        lblAllAmtStr.Location = new Point(18, 185);
                                        this.pictureBox2.Visible = true;
                                        this.pictureBox9.Visible = true;
                                        this.lblRechargeTickets.Visible = true;
                                        this.lblAPAmt.Visible = true;
                                        this.label4.Visible = true;
                                        this.label12.Visible = true;
                                        this.lblInOutBillNum.Visible = true;
                                        this.lblTTLInOutAmt.Visible = true;
                                        // Row two gets the card use caption while row one keeps
                                        // its current texts.
                                        this.label12.Text = "次卡消费";
                                        this.lblInOutBillNum.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                        this.lblTTLInOutAmt.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                    } else { if (ttlIncTicket > 0 && tTLTimesTicket > 0 && tTLRechargeTicket + tTLTimesConsumeTicket <= 0) {
                                            // Without top-up, the earlier kind in the fixed order
                                            // takes row one and the later kind takes row two. Both
                                            // rows are rewritten.
                                            lblAllAmtStr.Location = new Point(18, 185);
                                            // Cash in/out with card sales. Example: counts 0, 2,
                                            // 3, 0 put cash in/out in row one and card sales in
                                            // row two.
                                            this.pictureBox2.Visible = true;
                                            this.pictureBox9.Visible = true;
                                            this.lblRechargeTickets.Visible = true;
                                            this.lblAPAmt.Visible = true;
                                            this.label4.Visible = true;
                                            // label4 is written only by branches without top-up,
                                            // so a later top-up branch that shows row one displays
                                            // the caption last written by one of these branches.
                                            this.label4.Text = "现金收支";
                                            this.lblRechargeTickets.Text = ttlIncTicket.ToString("N0") + "笔";
                                            this.lblAPAmt.Text = handover.TtlIncAmt.ToString("N2");
                                            this.label12.Visible = true;
                                            this.lblInOutBillNum.Visible = true;
                                            this.lblTTLInOutAmt.Visible = true;
                                            this.label12.Text = "次卡";
                                            this.lblInOutBillNum.Text = tTLTimesTicket.ToString("N0") + "笔";
                                            // Both rows now hold fresh text, so this branch shows
                                            // nothing carried over from earlier calls.
                                            this.lblTTLInOutAmt.Text = handover.TTLTimesAmt.ToString("N2");

                                        } else { if (ttlIncTicket > 0 && tTLTimesConsumeTicket > 0 && tTLRechargeTicket + tTLTimesTicket <= 0) {
                                                // Cash in/out with card use: row one as in the cash
                                                // case, row two with the card use caption, count and
                                                // TTLTimesConsumeAmt.
                                                lblAllAmtStr.Location = new Point(18, 185);
                                                this.pictureBox2.Visible = true;
                                                this.pictureBox9.Visible = true;
                                                this.lblRechargeTickets.Visible = true;
                                                this.lblAPAmt.Visible = true;
                                                this.label4.Visible = true;
                                                this.label4.Text = "现金收支";
                                                this.lblRechargeTickets.Text = ttlIncTicket.ToString("N0") + "笔";
                                                // Row one takes the same three texts here as in the
                                                // cash in/out and card sale pair.
                                                this.lblAPAmt.Text = handover.TtlIncAmt.ToString("N2");
                                                this.label12.Visible = true;
                                                this.lblInOutBillNum.Visible = true;
                                                this.lblTTLInOutAmt.Visible = true;
                                                this.label12.Text = "次卡消费";
                                                this.lblInOutBillNum.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                                this.lblTTLInOutAmt.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                            } else { if (tTLTimesTicket > 0 && tTLTimesConsumeTicket > 0 && tTLRechargeTicket + ttlIncTicket <= 0) {
                                                    // The two visit-card kinds without top-up or cash.
                                                    // Example: counts 0, 0, 2, 5 give row one "2笔" with
                                                    // TTLTimesAmt and row two "5笔" with
                                                    // TTLTimesConsumeAmt.
                                                    lblAllAmtStr.Location = new Point(18, 185);
                                                    this.pictureBox2.Visible = true;
                                                    this.pictureBox9.Visible = true;
                                                    this.lblRechargeTickets.Visible = true;
                                                    this.lblAPAmt.Visible = true;
                                                    this.label4.Visible = true;
                                                    // label4 gets the card sale caption here, although
                                                    // row one held cash in/out in the two branches just
                                                    // above.
                                                    this.label4.Text = "次卡";
                                                    this.lblRechargeTickets.Text = tTLTimesTicket.ToString("N0") + "笔";
                                                    this.lblAPAmt.Text = handover.TTLTimesAmt.ToString("N2");
                                                    this.label12.Visible = true;
                                                    this.lblInOutBillNum.Visible = true;
                                                    this.lblTTLInOutAmt.Visible = true;
                                                    this.label12.Text = "次卡消费";
                                                    this.lblInOutBillNum.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                                    // Both rows are rewritten, so this branch too does
                                                    // not depend on earlier calls.
                                                    this.lblTTLInOutAmt.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                                } else { if (tTLRechargeTicket > 0 && ttlIncTicket > 0 && tTLTimesTicket > 0 && tTLTimesConsumeTicket <= 0) {
                                                        // The three-kind cases add row three (pictureBox7,
                                                        // label8). When top-up is present, row two is
                                                        // rewritten only when it holds something other than
                                                        // cash in/out. Row three is rewritten only when it
                                                        // holds something other than card sales.
                                                        lblAllAmtStr.Location = new Point(18, 185);
                                                        // Top-up, cash in/out and card sales. Row three is
                                                        // pictureBox7, label8, lblTimesTickets and
                                                        // lblItemTimes. Example: counts 1, 1, 1, 0 pass here
                                                        // and no text is written, so all three rows show
                                                        // their current labels.
                                                        this.pictureBox2.Visible = true;
                                                        this.pictureBox9.Visible = true;
                                                        this.pictureBox7.Visible = true;
                                                        this.lblRechargeTickets.Visible = true;
                                                        this.lblAPAmt.Visible = true;
                                                        this.label4.Visible = true;
                                                        this.label12.Visible = true;
                                                        this.lblInOutBillNum.Visible = true;
                                                        this.lblTTLInOutAmt.Visible = true;
                                                        this.label8.Visible = true;
                                                        this.lblTimesTickets.Visible = true;
                                                        // Row four stays as it was; only the all-four branch
                                                        // shows it.
                                                        this.lblItemTimes.Visible = true;

                                                    } else { if (tTLRechargeTicket > 0 && ttlIncTicket > 0 && tTLTimesConsumeTicket > 0 && tTLTimesTicket <= 0) {
                                                            // Top-up, cash in/out and card use. Unlike the pair
                                                            // tests, each three-kind test checks the missing
                                                            // kind alone with <= 0 instead of a sum; for counts
                                                            // that are never negative the two forms agree.
                                                            lblAllAmtStr.Location = new Point(18, 185);
                                                            this.pictureBox2.Visible = true;
                                                            this.pictureBox9.Visible = true;
                                                            this.pictureBox7.Visible = true;
                                                            this.lblRechargeTickets.Visible = true;
                                                            this.lblAPAmt.Visible = true;
                                                            this.label4.Visible = true;
                                                            this.label12.Visible = true;
                                                            this.lblInOutBillNum.Visible = true;
                                                            this.lblTTLInOutAmt.Visible = true;
                                                            this.label8.Visible = true;
                                                            // Every write to label8 in this method sets the card
                                                            // use caption, so once written, row three reads as
                                                            // card use in any later call that leaves label8
                                                            // unwritten, such as the branch above.
                                                            this.label8.Text = "次卡消费";
                                                            this.lblTimesTickets.Visible = true;
                                                            this.lblItemTimes.Visible = true;
                                                            this.lblTimesTickets.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                                            // Rows one and two get no new text here, so they
                                                            // show their current labels.
                                                            this.lblItemTimes.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                                        } else { if (tTLRechargeTicket > 0 && tTLTimesTicket > 0 && tTLTimesConsumeTicket > 0 && ttlIncTicket <= 0) {
                                                                // Rows two and three both hold visit-card kinds
                                                                // here, so row two is relabelled for sales and row
                                                                // three for card use.
                                                                lblAllAmtStr.Location = new Point(18, 185);
                                                                // Top-up with both visit-card kinds. Example: counts
                                                                // 3, 0, 1, 1 pass here; row one keeps its texts and
                                                                // rows two and three are rewritten.
                                                                this.pictureBox2.Visible = true;
                                                                this.pictureBox9.Visible = true;
                                                                this.pictureBox7.Visible = true;
                                                                this.lblRechargeTickets.Visible = true;
                                                                this.lblAPAmt.Visible = true;
                                                                this.label4.Visible = true;
                                                                this.label12.Visible = true;
                                                                this.label12.Text = "次卡";
                                                                this.lblInOutBillNum.Visible = true;
                                                                this.lblTTLInOutAmt.Visible = true;
                                                                this.label8.Visible = true;
                                                                this.label8.Text = "次卡消费";
                                                                this.lblTimesTickets.Visible = true;
                                                                this.lblItemTimes.Visible = true;
                                                                // Counts and amounts for rows two and three come
                                                                // from the same fields that the card sale and card
                                                                // use pair branches use.
                                                                this.lblInOutBillNum.Text = tTLTimesTicket.ToString("N0") + "笔";
                                                                this.lblTTLInOutAmt.Text = handover.TTLTimesAmt.ToString("N2");
                                                                this.lblTimesTickets.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                                                this.lblItemTimes.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                                            } else { if (tTLRechargeTicket > 0 && ttlIncTicket > 0 && tTLTimesTicket > 0 && tTLTimesConsumeTicket > 0) {
                                                                    // All four kinds fill all four rows. Row four is the
                                                                    // only one using lblTTLTimesConsumeTicket and
                                                                    // lblTTLTimesConsumeAmt, and no row gets new text in
                                                                    // this branch.
                                                                    lblAllAmtStr.Location = new Point(18, 185);
                                                                    // Example: counts 1, 1, 1, 1 pass this test.
                                                                    // pictureBox8 and label9 belong to row four and are
                                                                    // made visible only here.
                                                                    this.pictureBox2.Visible = true;
                                                                    this.pictureBox9.Visible = true;
                                                                    this.pictureBox7.Visible = true;
                                                                    this.pictureBox8.Visible = true;
                                                                    this.label4.Visible = true;
                                                                    this.label12.Visible = true;
                                                                    this.label8.Visible = true;
                                                                    this.label9.Visible = true;
                                                                    this.lblRechargeTickets.Visible = true;
                                                                    this.lblAPAmt.Visible = true;
                                                                    this.lblInOutBillNum.Visible = true;
                                                                    this.lblTTLInOutAmt.Visible = true;
                                                                    this.lblTimesTickets.Visible = true;
                                                                    this.lblItemTimes.Visible = true;
                                                                    // Neither row four label is written in this method,
                                                                    // so they show whatever they hold when this branch
                                                                    // runs.
                                                                    this.lblTTLTimesConsumeTicket.Visible = true;
                                                                    this.lblTTLTimesConsumeAmt.Visible = true;

                                                                } else if (ttlIncTicket > 0 && tTLTimesTicket > 0 && tTLTimesConsumeTicket > 0 && tTLRechargeTicket <= 0) {
                                                                    // The last test: cash in/out with both visit-card
                                                                    // kinds and no top-up. Example: counts 0, 1, 1, 1
                                                                    // fill rows one to three with fresh text. If this
                                                                    // test fails too, the method returns without
                                                                    // changing any control.
                                                                    lblAllAmtStr.Location = new Point(18, 185);
                                                                    this.pictureBox2.Visible = true;
                                                                    this.pictureBox9.Visible = true;
                                                                    this.pictureBox7.Visible = true;
                                                                    this.lblRechargeTickets.Visible = true;
                                                                    this.lblAPAmt.Visible = true;
                                                                    this.label4.Visible = true;
                                                                    this.label4.Text = "现金收支";
                                                                    this.lblRechargeTickets.Text = ttlIncTicket.ToString("N0") + "笔";
                                                                    this.lblAPAmt.Text = handover.TtlIncAmt.ToString("N2");
                                                                    this.label12.Visible = true;
                                                                    this.label12.Text = "次卡";
                                                                    this.lblInOutBillNum.Visible = true;
                                                                    this.lblTTLInOutAmt.Visible = true;
                                                                    this.lblInOutBillNum.Text = tTLTimesTicket.ToString("N0") + "笔";
                                                                    this.lblTTLInOutAmt.Text = handover.TTLTimesAmt.ToString("N2");
                                                                    // All three rows get fresh text in this branch, so
                                                                    // nothing from earlier calls shows through.
                                                                    this.label8.Visible = true;
                                                                    this.label8.Text = "次卡消费";
                                                                    this.lblTimesTickets.Visible = true;
                                                                    this.lblItemTimes.Visible = true;
                                                                    this.lblTimesTickets.Text = tTLTimesConsumeTicket.ToString("N0") + "笔";
                                                                    this.lblItemTimes.Text = handover.TTLTimesConsumeAmt.ToString("N2");

                                                                } } } } } } } } } } } }
                }

            }
        }

        /// <summary>
        /// Hides every summary row that ShownHandOver can show and returns the total label to y
        /// 108. Label texts are left as they are.
        /// </summary>
        public void hideHandOver()
        {
            // Controls are hidden in the same grouping ShownHandOver uses: the four row pictures
            // first, then the four captions, then each row's count and amount labels.
            this.pictureBox2.Visible = false;
            this.pictureBox9.Visible = false;
            this.pictureBox7.Visible = false;
            this.pictureBox8.Visible = false;
            this.label4.Visible = false;
            this.label12.Visible = false;
            this.label8.Visible = false;
            this.label9.Visible = false;
            // Hiding every count and amount label lets the next ShownHandOver start from no
            // visible rows, since it never hides anything itself.
            this.lblRechargeTickets.Visible = false;
            this.lblAPAmt.Visible = false;
            this.lblInOutBillNum.Visible = false;
            this.lblTTLInOutAmt.Visible = false;
            this.lblTimesTickets.Visible = false;
            this.lblItemTimes.Visible = false;
            this.lblTTLTimesConsumeTicket.Visible = false;
            this.lblTTLTimesConsumeAmt.Visible = false;
            // The x stays 18 in both methods, so the total label only moves vertically between 108
            // and 185.
            lblAllAmtStr.Location = new Point(18, 108);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components may be null, so it is checked before disposing. Child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null)) {
                // components is disposed only when disposing is true, the path taken by an
                // explicit Dispose call; on the finalizer path managed objects are left alone.
                components.Dispose();
            }
            // base.Dispose runs on both paths and after components, so the base form finishes its
            // own cleanup last.
            base.Dispose(disposing);
        }
    }
}
