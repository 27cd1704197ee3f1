/*
 * Tests Card.ReadCard against files set up for each test. The constructor writes the card's text
 * fields and a 102 by 126 photo into a fresh temporary folder and points SDTAPI_CARD and
 * SDTAPI_LOG at them, and Dispose undoes all of it. xUnit builds a new instance for every test, so
 * each test gets its own folder. The config.ini beside the test binaries is restored after every
 * test, including one that overwrites it. Read wraps ReadCard so that open forms cannot block the
 * run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using IDCard;
using Xunit;

public class CardTests : IDisposable
{
    readonly string m_Dir = Path.Combine(Path.GetTempPath(), "card" + Guid.NewGuid().ToString("N"));
    readonly string m_Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
    readonly string m_IniText;

    public CardTests()
    {
        m_IniText = File.ReadAllText(m_Ini);
        Directory.CreateDirectory(m_Dir);
        // One field per line, in the order the assertions below check; the 2 and 03 lines are
        // expected back as 女 and 回族.
        File.WriteAllText(Path.Combine(m_Dir, "card.txt"),
            "李四\n2\n03\n19851231\n宁夏银川市兴庆区解放西街1号\n64010419851231002X\n银川市公安局兴庆分局\n20150601\n长期\n");
        using (var bmp = new Bitmap(102, 126))
            bmp.Save(Path.Combine(m_Dir, "photo.bmp"), ImageFormat.Bmp);
        Environment.SetEnvironmentVariable("SDTAPI_CARD", m_Dir);
        Environment.SetEnvironmentVariable("SDTAPI_LOG", Path.Combine(m_Dir, "port.log"));
    }

    public void Dispose()
    {
        File.WriteAllText(m_Ini, m_IniText);
        Environment.SetEnvironmentVariable("SDTAPI_CARD", null);
        Environment.SetEnvironmentVariable("SDTAPI_LOG", null);
        Directory.Delete(m_Dir, true);
    }

    // ReadCard shows the reader's codes in message boxes; a timer on this thread closes them.
    static bool Read(Card card)
    {
        using (var timer = new Timer { Interval = 50 })
        {
            // Ticks are handled only while a message loop runs on this thread during ReadCard.
            // OpenForms is copied first because closing a form changes it, and forms owned by
            // other threads are left alone.
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (!f.InvokeRequired)
                        f.Close();
            };
            timer.Start();
            return card.ReadCard();
        }
    }

    [Fact]
    public void ReadsEveryFieldAndThePhotoInUsbMode()
    {
        using (var card = new Card())
        {
            Assert.True(Read(card));
            // Name, Address, Organ and End come back padded with spaces to fixed widths of 15, 35,
            // 15 and 8.
            Assert.Equal("李四".PadRight(15), card.Name);
            Assert.Equal("女", card.Sex);
            Assert.Equal("回族", card.Nation);
            Assert.Equal("19851231", card.Date);
            Assert.Equal("宁夏银川市兴庆区解放西街1号".PadRight(35), card.Address);
            Assert.Equal("64010419851231002X", card.CardId);
            Assert.Equal("银川市公安局兴庆分局".PadRight(15), card.Organ);
            Assert.Equal("20150601", card.Begin);
            Assert.Equal("长期".PadRight(8), card.End);
            Assert.Equal(new Size(102, 126), card.Picture.Size);
            Assert.True(File.Exists(card.PhotoPath));
            // In the default USB mode nothing is written to the port log.
            Assert.False(File.Exists(Path.Combine(m_Dir, "port.log")));
        }
    }

    // A second card releases the first card's photo; a card whose photo cannot be read keeps no
    // photo of the card before it.
    [Fact]
    public void ANewReadReleasesThePreviousPhotoAndNeverKeepsIt()
    {
        using (var card = new Card())
        {
            Assert.True(Read(card));
            Image first = card.Picture;
            Assert.True(Read(card));
            Assert.Equal(new Size(102, 126), card.Picture.Size);
            // A disposed Image throws ArgumentException when its Width is read, which shows that
            // the second read released the first photo.
            Assert.Throws<ArgumentException>(() => first.Width);

            File.Delete(Path.Combine(m_Dir, "photo.bmp"));
            Assert.True(Read(card));
            Assert.Null(card.Picture);
        }
    }

    [Fact]
    public void SerialModeOpensAndClosesThePort()
    {
        File.WriteAllText(m_Ini, "[基本配置]\n端口模式=0\n串口=3\n");
        using (var card = new Card())
            Assert.True(Read(card));
        Assert.Equal(new[] { "open 3", "close 3" }, File.ReadAllLines(Path.Combine(m_Dir, "port.log")));
    }

    [Fact]
    public void NoCardOnTheReaderAnswersFalse()
    {
        Environment.SetEnvironmentVariable("SDTAPI_CARD", null);
        using (var card = new Card())
            Assert.False(Read(card));
    }

    [Fact]
    public void DisposeRemovesThePhotoFolder()
    {
        var card = new Card();
        Assert.True(Read(card));
        string photo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Photo");
        Assert.True(Directory.Exists(photo));
        card.Dispose();
        Assert.False(Directory.Exists(photo));
    }
}
