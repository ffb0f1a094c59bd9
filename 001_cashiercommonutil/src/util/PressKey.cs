namespace cashier_common.util
{
    /// <summary>
    /// A channel's key macro, replayed into the POS after a payment: up to 14 steps, each
    /// "modifier|key" ("Control|V", "|Enter", "click|640,480"; "|" is an empty step), and the
    /// step at which the amount is typed (-1: none).
    /// </summary>
    public class PressKey
    {
        /// <summary>输入金额的步骤（-1 不输入）</summary>
        public int InputMoney { get; set; } = -1;
        /// <summary>已设置</summary>
        public bool Setting { get; set; }
        /// <summary>步骤1</summary>
        public string Step1 { get; set; } = "|";
        /// <summary>步骤2</summary>
        public string Step2 { get; set; } = "|";
        /// <summary>步骤3</summary>
        public string Step3 { get; set; } = "|";
        /// <summary>步骤4</summary>
        public string Step4 { get; set; } = "|";
        /// <summary>步骤5</summary>
        public string Step5 { get; set; } = "|";
        /// <summary>步骤6</summary>
        public string Step6 { get; set; } = "|";
        /// <summary>步骤7</summary>
        public string Step7 { get; set; } = "|";
        /// <summary>步骤8</summary>
        public string Step8 { get; set; } = "|";
        /// <summary>步骤9</summary>
        public string Step9 { get; set; } = "|";
        /// <summary>步骤10</summary>
        public string Step10 { get; set; } = "|";
        /// <summary>步骤11</summary>
        public string Step11 { get; set; } = "|";
        /// <summary>步骤12</summary>
        public string Step12 { get; set; } = "|";
        /// <summary>步骤13</summary>
        public string Step13 { get; set; } = "|";
        /// <summary>步骤14</summary>
        public string Step14 { get; set; } = "|";
    }
}
