/*
 * A configuration dialog that edits a key/value table it shares with the main window. On load,
 * each known key is copied into a checkbox, text box, combo box or colour swatch label.
 * Double-clicking a swatch picks a colour, and numeric boxes drop non-digit keystrokes. OK first
 * writes every control back into the same table, then rewrites config.ini from it, then hands the
 * table to the parent form before closing. Cancel closes without writing, so the table keeps its
 * earlier values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections;

namespace SymGraph
{
    public partial class FormConfig : Form
    {
        /// <summary>
        /// Owner form; only btnOK_Click uses it, to pass the edited table back.
        /// </summary>
        private FormMain m_Parent;
        /// <summary>
        /// The initial empty table is replaced in the constructor by the caller's object, so every
        /// write below changes the caller's table directly.
        /// </summary>
        private Hashtable m_ConfigItems = new Hashtable ();

        public FormConfig(FormMain parent, ref Hashtable configItems)
        {
            InitializeComponent();

            m_Parent = parent;

            m_ConfigItems = configItems;
        }

        /// <summary>
        /// 选择颜色
        /// </summary>
        private void SelectColor(object sender, EventArgs e)
        {
            // Shared DoubleClick handler for all four colour labels; the clicked label itself is
            // the colour store.
            Label label = (Label)sender;

            // Seeding the dialog with the current swatch colour makes it open on that colour.
            colorDialog1.Color = label.BackColor;

            colorDialog1.ShowDialog();

            Color retColor = colorDialog1.Color;

            // The label's BackColor is what GetItemValuesFromControls later reads when saving.
            label.BackColor = retColor;

            string rgbText = retColor.R.ToString() + "," + retColor.G.ToString() + "," + retColor.B.ToString();

            label.Tag = rgbText;
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        private void NumberTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // 48 to 57 are the ASCII codes of '0' to '9'; for example, 'a' (97) falls outside this
            // range, is neither 8 nor 46, and is dropped.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {//只能输入数字
                if (e.KeyChar != 8 && e.KeyChar != 46)
                {//不是退格键，不是小数点
                    // Setting Handled stops the character from reaching the text box.
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 保存配置项到config.ini配置文件
        /// </summary>
        private void SaveConfigItemsToIniFile()
        {
            string fileName = Application.StartupPath + "\\config.ini";

            // FileMode.Create empties any existing config.ini, so the file ends up holding exactly
            // the current table.
            FileStream fs = new FileStream(fileName, FileMode.Create);

            // Encoding.Default is the system ANSI code page, which matters for Chinese unit names
            // such as those in the unit combo box.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);

            try
            {
                // One "key=value" line per entry, in Hashtable enumeration order, which has no
                // fixed sequence.
                foreach (string key in m_ConfigItems.Keys)
                {
                    string value = m_ConfigItems[key].ToString();
                    string line = key + "=" + value;
                    sw.WriteLine(line);
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                // The writer is closed before the stream so that buffered text is flushed to the
                // file first.
                sw.Close();

                fs.Close();
            }
        }
        /// <summary>
        /// 从配置项初始化界面中的各个控件
        /// </summary>
        private void InitControlsFromItemValues()
        {
            foreach (string key in m_ConfigItems.Keys)
            {
                string value = m_ConfigItems[key].ToString();

                // Keys are compared in upper case, so "BgColor" and "BGCOLOR" both match; keys not
                // listed here are ignored.
                switch (key.ToUpper())
                {
                    case "DISPLAYBGGRID":
                        // Only "true" in any letter case checks the box; any other value,
                        // including an empty one, unchecks it.
                        if (value.ToUpper() == "TRUE")
                        {
                            checkBoxDisplayBgGrid.Checked = true;
                        }
                        else
                        {
                            checkBoxDisplayBgGrid.Checked = false;
                        }
                        break;
                    case "DISPLAYAXIS":
                        checkBoxDisplayAxis.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "BGGRIDWIDTH":
                        // Numeric settings are copied as raw text with no parsing, so they
                        // round-trip unchanged.
                        textBoxGridWidth.Text = value;
                        break;
                    case "BGGRIDLINEWIDTH":
                        textBoxBgGridLineWidth.Text = value;
                        break;
                    case "AXISLINEWIDTH":
                        textBoxAxisLineWidth.Text = value;
                        break;
                    case "BGCOLOR":
                        // Non-numeric parts throw FormatException, and parts outside 0 to 255
                        // throw ArgumentException in FromArgb.
                        Color bgColor = GetColorFromString(value);
                        lblBgColor.BackColor = bgColor;
                        break;
                    case "BGGRIDLINECOLOR":
                        Color gridLineColor = GetColorFromString(value);
                        labelBgGridLineColor.BackColor = gridLineColor;
                        break;
                    case "AXISLINECOLOR":
                        Color axisLineColor = GetColorFromString(value);
                        lblAxisLineColor.BackColor = axisLineColor;
                        break;
                    case "BGGRIDWORLDUNIT":
                        comboBoxGridWorldUnit.Text = value;
                        break;
                    case "BGGRIDWORLDWIDTH":
                        textBoxGridWorldWidth.Text = value;
                        break;
                    case "SNAPPIXELDIST":
                        textBoxSnapDist.Text = value;
                        break;
                    case "SNAPBGGRID":
                        this.checkBoxSnapGrid.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "SNAPAXIS":
                        this.checkBoxSnapAxis.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "DISPLAYMOUSECROSS":
                        this.checkBoxDisplayMouseCross.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "MOUSECROSSCOLOR":
                        Color mouseCrossColor = GetColorFromString(value);
                        this.lblMouseCrossLineColor.BackColor = mouseCrossColor;
                        break;
                    case "SAVEBGCOLOR":
                        this.checkBoxSaveBgColor.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "SAVEBGGRID":
                        this.checkBoxSaveBgGrid.Checked = (value.ToUpper() == "TRUE");
                        break;
                    case "SAVEAXIS":
                        this.checkBoxSaveAxis.Checked = (value.ToUpper() == "TRUE");
                        break;
                }
            }
        }
        /// <summary>
        /// 从界面获取配置项的值
        /// </summary>
        private void GetItemValuesFromControls()
        {
            // bool.ToString gives "True" or "False", which the case-insensitive check in
            // InitControlsFromItemValues reads back.
            this.m_ConfigItems["DisplayBgGrid"] = this.checkBoxDisplayBgGrid.Checked.ToString();
            this.m_ConfigItems["DisplayAxis"] = this.checkBoxDisplayAxis.Checked.ToString();
            this.m_ConfigItems["BgGridWidth"] = this.textBoxGridWidth.Text;
            this.m_ConfigItems["BgGridLineWidth"] = this.textBoxBgGridLineWidth.Text;
            this.m_ConfigItems["AxisLineWidth"] = this.textBoxAxisLineWidth.Text;
            this.m_ConfigItems["BgColor"] = GetStringFromColor(lblBgColor.BackColor);
            this.m_ConfigItems["BgGridLineColor"] = GetStringFromColor(labelBgGridLineColor.BackColor);
            this.m_ConfigItems["AxisLineColor"] = GetStringFromColor(lblAxisLineColor.BackColor);
            // Trimmed so that stray spaces around a typed unit are not stored.
            this.m_ConfigItems["BgGridWorldUnit"] = this.comboBoxGridWorldUnit.Text.Trim();
            this.m_ConfigItems["BgGridWorldWidth"] = this.textBoxGridWorldWidth.Text;
            this.m_ConfigItems["SnapPixelDist"] = this.textBoxSnapDist.Text;
            this.m_ConfigItems["SnapBgGrid"] = this.checkBoxSnapGrid.Checked.ToString();
            this.m_ConfigItems["SnapAxis"] = this.checkBoxSnapAxis.Checked.ToString();
            this.m_ConfigItems["DisplayMouseCross"] = this.checkBoxDisplayMouseCross.Checked.ToString();
            this.m_ConfigItems["MouseCrossColor"] = this.GetStringFromColor(lblMouseCrossLineColor.BackColor);
            this.m_ConfigItems["SaveBgColor"] = this.checkBoxSaveBgColor.Checked.ToString();
            this.m_ConfigItems["SaveBgGrid"] = this.checkBoxSaveBgGrid.Checked.ToString();
            this.m_ConfigItems["SaveAxis"] = this.checkBoxSaveAxis.Checked.ToString();
        }

        /// <summary>
        /// 从字符串获取颜色
        /// </summary>
        private Color GetColorFromString(string colorString)
        {
            char[] splitChar = { ',' };
            // Example: "255,0,0" splits into three parts and gives opaque red; "1,2" has two parts
            // and falls back to white.
            string[] colorArr = colorString.Split(splitChar);

            Color c = Color.White;

            if (colorArr.Length == 3)
            {
                int r = Convert.ToInt32(colorArr[0]);
                int g = Convert.ToInt32(colorArr[1]);
                int b = Convert.ToInt32(colorArr[2]);

                // The three-argument FromArgb always sets alpha to 255.
                c = Color.FromArgb(r, g, b);
            }

            return c;
        }

        /// <summary>
        /// 获取颜色的字符串
        /// </summary>
        private string GetStringFromColor(Color c)
        {
            // Alpha is dropped, so a colour round-trips through GetColorFromString only as an
            // opaque colour; for example, Color.Red gives "255,0,0".
            return c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Collecting the values must come first, so that both the file and the parent receive
            // the edited values rather than the loaded ones.
            GetItemValuesFromControls();

            SaveConfigItemsToIniFile();

            m_Parent.SetConfigItemValues(ref m_ConfigItems, true);

            this.Close();
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            // Runs at Load rather than in the constructor, after m_ConfigItems has been set to the
            // caller's table.
            InitControlsFromItemValues();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back to the table, so the caller's values stay as they were
            // before the dialog opened.
            this.Close();
        }
    }
}
