/*
 * Finds a patient's Cht_Id from a card number with one query over the shared dbAccess connection;
 * when several rows match, the first returned row wins.
 */
using System.Data;
using Share;

namespace MyShare
{
    /// <summary>
    /// 病人基本资料（Reg_Cht_Pat）
    /// </summary>
    public class REG_CHT_PAT
    {
        public string CHT_ID = "";

        /// <summary>
        /// 按卡号读取病人；没有时 CHT_ID 为空
        /// </summary>
        public void getByCard(string cardNo)
        {
            // Quotes are doubled so that a card number like A'1 stays one literal, 'A''1'.
            DataSet ds = dbAccess.ExecuteDataset(CommandType.Text, "Select Cht_Id From Reg_Cht_Pat Where Card_No='" + cardNo.Replace("'", "''") + "'", "Reg_Cht_Pat");
            CHT_ID = ds.Tables[0].Rows.Count == 0 ? "" : ds.Tables[0].Rows[0]["Cht_Id"].ToString();
        }
    }
}
