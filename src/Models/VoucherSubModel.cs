namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// Every field, including the amounts, exchange rate, quantity, unit price and dates, is held
    /// as a string, so this model does no numeric or date parsing and no validation. An empty or
    /// null value stays as it is. The five numbered auxiliary groups (code, name, full name) are
    /// separate fixed slots rather than a list, so a sixth auxiliary item has nowhere to go without
    /// adding properties.
    /// </summary>
    public class VoucherSubModel
    {
        /// <summary>
        /// 分录号
        /// </summary>
        public string FLH { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string ZY { get; set; }
        /// <summary>
        /// 科目代码
        /// </summary>
        public string KMDM { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>
        public string KMMC { get; set; }
        /// <summary>
        /// 科目全称
        /// </summary>
        public string KMQC { get; set; }
        /// <summary>
        /// 部门代码
        /// </summary>
        public string BMDM { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string BMMC { get; set; }
        /// <summary>
        /// 部门全称
        /// </summary>
        public string BMQC { get; set; }
        /// <summary>
        /// 项目代码
        /// </summary>
        public string XMDM { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string XMMC { get; set; }
        /// <summary>
        /// 项目全称
        /// </summary>
        public string XMQC { get; set; }
        /// <summary>
        /// 职员代码
        /// </summary>
        public string ZYDM { get; set; }
        /// <summary>
        /// 职员名称
        /// </summary>
        public string ZYMC { get; set; }
        /// <summary>
        /// 往来单位代码
        /// </summary>
        public string WLDWDM { get; set; }
        /// <summary>
        /// 往来单位名称
        /// </summary>
        public string WLDWMC { get; set; }
        /// <summary>
        /// 往来单位全称
        /// </summary>
        public string WLDWQC { get; set; }
        /// <summary>
        /// 功能科目全称
        /// </summary>
        public string GNKMQC { get; set; }
        /// <summary>
        /// 功能科目代码
        /// </summary>
        public string GNKMDM { get; set; }
        /// <summary>
        /// 功能科目名称
        /// </summary>
        public string GNKMMC { get; set; }
        /// <summary>
        /// 经济科目代码
        /// </summary>
        public string JJKMDM { get; set; }
        /// <summary>
        /// 经济科目名称
        /// </summary>
        public string JJKMMC { get; set; }
        /// <summary>
        /// 经济科目全称
        /// </summary>
        public string JJKMQC { get; set; }
        /// <summary>
        /// 辅项代码1
        /// </summary>
        public string FXDM1 { get; set; }
        /// <summary>
        /// 辅项名称1
        /// </summary>
        public string FXMC1 { get; set; }
        /// <summary>
        /// 辅项全称1
        /// </summary>
        public string FXQC1 { get; set; }
        /// <summary>
        /// 辅项代码2
        /// </summary>
        public string FXDM2 { get; set; }
        /// <summary>
        /// 辅项名称2
        /// </summary>
        public string FXMC2 { get; set; }
        /// <summary>
        /// 辅项全称2
        /// </summary>
        public string FXQC2 { get; set; }
        /// <summary>
        /// 辅项代码3
        /// </summary>
        public string FXDM3 { get; set; }
        /// <summary>
        /// 辅项名称3
        /// </summary>
        public string FXMC3 { get; set; }
        /// <summary>
        /// 辅项全称3
        /// </summary>
        public string FXQC3 { get; set; }
        /// <summary>
        /// 辅项代码4
        /// </summary>
        public string FXDM4 { get; set; }
        /// <summary>
        /// 辅项名称4
        /// </summary>
        public string FXMC4 { get; set; }
        /// <summary>
        /// 辅项全称4
        /// </summary>
        public string FXQC4 { get; set; }
        /// <summary>
        /// 辅项代码5
        /// </summary>
        public string FXDM5 { get; set; }
        /// <summary>
        /// 辅项名称5
        /// </summary>
        public string FXMC5 { get; set; }
        /// <summary>
        /// 辅项全称5
        /// </summary>
        public string FXQC5 { get; set; }
        /// <summary>
        /// 外币代码
        /// </summary>
        public string WBDM { get; set; }
        /// <summary>
        /// 外币名称
        /// </summary>
        public string WBMC { get; set; }
        /// <summary>
        /// 借贷标志
        /// </summary>
        public string JDBZ { get; set; }
        /// <summary>
        /// 借方金额
        /// </summary>
        public string JFJE { get; set; }
        /// <summary>
        /// 贷方金额
        /// </summary>
        public string DFJE { get; set; }
        /// <summary>
        /// 借方外币金额
        /// </summary>
        public string JFWBJE { get; set; }
        /// <summary>
        /// 贷方外币金额
        /// </summary>
        public string DFWBJE { get; set; }
        /// <summary>
        /// 汇率
        /// </summary>
        public string HL { get; set; }
        /// <summary>
        /// 结算方式代码
        /// </summary>
        public string JSFSDM { get; set; }
        /// <summary>
        /// 结算方式名称
        /// </summary>
        public string JSFSMC { get; set; }
        /// <summary>
        /// 原始凭证号
        /// </summary>
        public string YSPZH { get; set; }
        /// <summary>
        /// 原始凭证日期
        /// </summary>
        public string YSPZRQ { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string SL { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public string DJ { get; set; }
    }
}
