/*
 * Reads one card through IDCard.Card and prints its fields, while a WinForms timer closes every
 * open form every 300 ms. The using block disposes the card on the failure return as well as after
 * printing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IDCard;

namespace ReadCard
{
    /// <summary>
    /// 示例：读一张身份证，打印各项信息和照片路径，然后释放 Card（删除 Photo 目录）。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // ReadCard 会弹出显示读卡器返回码的提示框，用定时器把它们关掉
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // The forms are copied into an ArrayList first because Close can remove a form
                // from Application.OpenForms, which would break a foreach over the live
                // collection.
                foreach (Form f in new ArrayList(Application.OpenForms))
                    f.Close();
            };
            timer.Start();
            using (Card card = new Card())
            {
                if (!card.ReadCard())
                {
                    Console.WriteLine("读卡失败");
                    return;
                }
                Console.WriteLine("姓名：" + card.Name.Trim());
                Console.WriteLine("性别：" + card.Sex);
                Console.WriteLine("民族：" + card.Nation);
                Console.WriteLine("出生：" + card.Date);
                Console.WriteLine("住址：" + card.Address.Trim());
                Console.WriteLine("身份证号：" + card.CardId);
                Console.WriteLine("签发机关：" + card.Organ.Trim());
                Console.WriteLine("有效期限：" + card.Begin + "-" + card.End);
                Console.WriteLine("照片：" + card.PhotoPath);
            }
        }
    }
}
