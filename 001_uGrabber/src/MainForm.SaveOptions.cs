/*
 * Saves the main window's option settings into the shared config INI object by reading each
 * control's current state. A fixed block first writes named keys to the "Optionen" and "UI"
 * sections. Loops then walk the controls of several option group boxes and tab pages, using each
 * control's own name as its key. The property stored depends on the name prefix, as each loop
 * allows: Checked for rb, cb and chk, Value as text for nud, and Text for tb and cmb. Each page
 * maps to a fixed section, such as "OptionenTimerVor", "Energieoptionen", "Datenbank",
 * "Nachbearbeitung" or "MovieGuide", and the method ends with the joined remote-control sequence
 * and the encoded power-options password.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using u_Grabber.Org.Mentalis.Files;

namespace u_Grabber
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region " Methode: SaveOptionen "

        /// <summary>
        /// All writes go through config; ini is only a second reference to the same object, so keys
        /// written through either name end up in the same store.
        /// </summary>
        public void SaveOptionen()
        {
            // speichert die Optionen in der ini
            IniReader ini = config;

            // Booleans and ints go straight to the Write overloads, while NumericUpDown values are
            // passed as strings via ToString.
            ini.Write("Optionen", "StreamingServerStart", cb_ss_start.Checked);
            // Value is a decimal, so ToString uses the current culture; a fractional value such as
            // 1.5 would be written as "1,5" under a German culture.
            ini.Write("Optionen", "StreamingServerPort", nud_TCP_Port.Value.ToString());
            // SelectedIndex is -1 when no entry is selected, and that -1 is stored as is.
            ini.Write("Optionen", "StreamingServerDBox", dud_ss_selectedbox.SelectedIndex);
            //Record
            ini.Write("Optionen", "StreamingServerVerzeichnis", tb_udrec_Optionen_Folder.Text); // Ordner Pfad
            ini.Write("Optionen", "StreamingServerVerzeichnis2", tb_udrec_Optionen_FolderFB.Text); // Ordner Pfad
            ini.Write("Optionen", "StreamingServerDateiname", tb_RecordFileName.Text); // Aufnahme Dateiname 
            ini.Write("Optionen", "StreamingServerSaveLog", cb_ss_udrec_log.Checked);
            ini.Write("Optionen", "StreamingServerSaveXML", cb_ss_WriteXml.Checked); // XML-Datei schreiben
            ini.Write("Optionen", "StreamingServerSaveTXT", cb_ss_WriteTxt.Checked); // TXT-Datei -..-...
            ini.Write("Optionen", "StreamingServerSaveJPG", cb_ss_WriteJpg.Checked); // JPG-Datei -..-
            ini.Write("Optionen", "StreamingServerAddToDB", cb_ss_AddToDB.Checked); // Eintrag in Movie Guide erstellen
            ini.Write("Optionen", "StreamingServerSaveInfoIdd", cb_ss_WriteInfoIdd.Checked);
            ini.Write("Optionen", "StreamingServerRecordES", rb_ss_FormatES.Checked); // Ursprungsformat
            ini.Write("Optionen", "StreamingServerRecordPES", rb_ss_FormatPES.Checked); // Programmstream
            ini.Write("Optionen", "DateinameDBoxkonform", cb_DateinameBoxKonform.Checked); // Dateiname an Tuxbox Konvention anlegen
            //Vorausschau
            ini.Write("Optionen", "LetzteBox", tscb_AktuellDBox.SelectedIndex); // Letzte Box mit GantChart
            ini.Write("Optionen", "VorschauTage", DateFromTo.DaysSelected);
            ini.Write("Optionen", "VLC-Pfad", tb_Optionen_PfadVLC.Text); // Pfad zum VLC
            ini.Write("Optionen", "AutoStartParameter", tb_Option_ParameterRegStart.Text); // Parameter für Registrierung und Autostart
            ini.Write("Optionen", "SofortaufnahmeTimerLaenge", nud_Sofortaufnahme_Timer.Value.ToString());
            ini.Write("Optionen", "ÜbersichtTage", nud_GantChart.Value.ToString());
            ini.Write("Optionen", "FTPUser", tb_ftp_user.Text);
            // Stored encoded like the power-options password; LoadOptionen decodes it.
            ini.Write("Optionen", "FTPPasswort", tb_ftp_pw.Text.Length > 0 ? FileOperation.EncodeString(tb_ftp_pw.Text, FileOperation.GetPasswordKey()) : string.Empty);

            //Tools/Optionen
            foreach (dynamic loopCtrl in gb_ugrabber_gui.Controls)
            {
                // The prefixes cb, nud and tb are disjoint, so at most one of these separate ifs
                // matches a control, and controls with any other prefix are skipped. The dynamic
                // binding assumes every cb control has a Checked property and every nud a Value; a
                // control breaking that naming rule would throw at runtime.
                if ((loopCtrl.Name.StartsWith("cb")))
                {
                    ini.Write("Optionen", loopCtrl.Name, loopCtrl.Checked);
                }
                if ((loopCtrl.Name.StartsWith("nud")))
                {
                    ini.Write("Optionen", loopCtrl.Name, loopCtrl.Value.ToString());
                }
                if ((loopCtrl.Name.StartsWith("tb")))
                {
                    ini.Write("Optionen", loopCtrl.Name, loopCtrl.Text);
                }
            }

            foreach (dynamic loopCtrl in gb_ComPort.Controls)
            {
                // cmb does not start with cb, so combo boxes fall through to the Text branch below
                // instead of being read as Checked.
                if ((loopCtrl.Name.StartsWith("cb")))
                {
                    ini.Write("Optionen", loopCtrl.Name, loopCtrl.Checked);
                }

                if ((loopCtrl.Name.StartsWith("tb") || loopCtrl.Name.StartsWith("cmb")))
                {
                    ini.Write("Optionen", loopCtrl.Name, loopCtrl.Text);
                }
            }

            // ToArgb packs alpha and RGB into one signed int; opaque red, for example, is stored
            // as -65536.
            ini.Write("Optionen", "TimerFullColor", btn_ColorTimerFull.BackColor.ToArgb());
            ini.Write("Optionen", "TimerPartColor", btn_ColorTimerPart.BackColor.ToArgb());

            // The enum is stored as its number: Normal 0, Minimized 1, Maximized 2.
            ini.Write("UI", "WindowState", (int)WindowState);
            ini.Write("UI", "WindowHeight", Size.Height);
            ini.Write("UI", "WindowWidth", Size.Width);
            ini.Write("UI", "SplitterPosition", sc_ProgrammTab.SplitterDistance);
            ini.Write("UI", "WindowLocationX", Location.X);
            ini.Write("UI", "WindowLocationY", Location.Y);
            ini.Write("UI", "TimeState", tsmi_Time.Checked);
            // Clearing the local alias does not touch config, which the remaining loops use
            // directly.
            ini = null;

            //Optionen-TimerVorlagen
            foreach (Control loopCtrl in tp_Optionen_6.Controls)
            {
                // Only group boxes whose name begins with gb_TimerVor are scanned, and only their
                // direct children are read; other controls on the page are ignored.
                if (loopCtrl.Name.StartsWith("gb_TimerVor"))
                {
                    foreach (dynamic loopCtrl2 in loopCtrl.Controls)
                    {
                        // rb, cb and chk controls all store Checked; the else-if chain makes the
                        // first matching prefix win.
                        if ((loopCtrl2.Name.StartsWith("rb")))
                        {
                            config.Write("OptionenTimerVor", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("cb")))
                        {
                            config.Write("OptionenTimerVor", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("chk")))
                        {
                            config.Write("OptionenTimerVor", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("nud")))
                        {
                            // nud values are stored as text, matching how the fixed block above
                            // writes them.
                            config.Write("OptionenTimerVor", loopCtrl2.Name, loopCtrl2.Value.ToString());
                        }
                    }
                }
            }

            foreach (Control loopCtrl in tp_Optionen_10.Controls)
            {
                // Inside each gb group box, the tb branch also stores Text; the password box name
                // starts with tebx, not tb, so it is never written here in plain form.
                if (loopCtrl.Name.StartsWith("gb"))
                {
                    foreach (dynamic loopCtrl2 in loopCtrl.Controls)
                    {
                        //Optionen - Einstellungen
                        if ((loopCtrl2.Name.StartsWith("rb")))
                        {
                            config.Write("Energieoptionen", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("cb")))
                        {
                            config.Write("Energieoptionen", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("chk")))
                        {
                            config.Write("Energieoptionen", loopCtrl2.Name, loopCtrl2.Checked);
                        }
                        else if ((loopCtrl2.Name.StartsWith("nud")))
                        {
                            config.Write("Energieoptionen", loopCtrl2.Name, loopCtrl2.Value.ToString());
                        }
                        else if ((loopCtrl2.Name.StartsWith("tb")))
                        {
                            config.Write("Energieoptionen", loopCtrl2.Name, loopCtrl2.Text);
                        }
                    }
                }
            }

            // Unlike the pages above, this loop reads only the page's direct controls, so an
            // option inside a nested group box is not saved here.
            foreach (dynamic loopCtrl in tp_Optionen_4.Controls)
            {
                //Optionen - DB
                if ((loopCtrl.Name.StartsWith("rb")))
                {
                    config.Write("Datenbank", loopCtrl.Name, loopCtrl.Checked);
                }
                else if ((loopCtrl.Name.StartsWith("cb")))
                {
                    config.Write("Datenbank", loopCtrl.Name, loopCtrl.Checked);
                }
                else if ((loopCtrl.Name.StartsWith("chk")))
                {
                    config.Write("Datenbank", loopCtrl.Name, loopCtrl.Checked);
                }
                else if ((loopCtrl.Name.StartsWith("nud")))
                {
                    config.Write("Datenbank", loopCtrl.Name, loopCtrl.Value.ToString());
                }
            }

            // Text boxes on this page go into the shared Optionen section, so their names share
            // the key space with the fixed keys written above.
            foreach (Control loopCtrl in tp_Optionen_8.Controls)
            {
                if ((loopCtrl.Name.StartsWith("tb")))
                {
                    config.Write("Optionen", loopCtrl.Name, loopCtrl.Text);
                }
            }

            foreach (dynamic loopCtrl in tp_Optionen_3.Controls)
            {
                //Optionen - Post-Processing
                if ((loopCtrl.Name.StartsWith("tb")))
                {
                    // Only text boxes are saved from the post-processing page.
                    config.Write("Nachbearbeitung", loopCtrl.Name, loopCtrl.Text);
                }
            }

            foreach (dynamic loopCtrl in tp_Optionen_9.Controls)
            {
                //MovieGuide Tab
                if ((loopCtrl.Name.StartsWith("tb")))
                {
                    // tb and chk are the only prefixes stored for this page; tb values keep their
                    // text and chk values their Checked state.
                    config.Write("MovieGuide", loopCtrl.Name, loopCtrl.Text);
                }
                else if ((loopCtrl.Name.StartsWith("chk")))
                {
                    config.Write("MovieGuide", loopCtrl.Name, loopCtrl.Checked);
                }
            }

            System.Text.StringBuilder rcSequence = new System.Text.StringBuilder();

            // Each item is followed by a pipe, so items A, B, C become "A|B|C|" with a trailing
            // separator, and an empty list stores an empty string.
            foreach (object rcKey in lb_RC_Sequence.Items)
            {
                //RC-SEQUENCE 
                rcSequence.AppendFormat("{0}|", rcKey);
            }

            config.Write("Optionen", "StreamingServerRCSequence", rcSequence.ToString()); //rc-sequence

            rcSequence = null;

            //Passwort energieverschlüsseln
            if (tebx_Energie_Password.Text.Length > 0)
            {
                // The power-options password is stored only in encoded form, using the key text
                // from FileOperation.GetPasswordKey(). The reading side must decode it with the same key.
                config.Write("Energieoptionen", tebx_Energie_Password.Name, FileOperation.EncodeString(tebx_Energie_Password.Text, FileOperation.GetPasswordKey()));
            }
            else
            {
                // An empty password is stored as an empty string rather than being passed through
                // the encoder, so an empty value means no password.
                config.Write("Energieoptionen", tebx_Energie_Password.Name, string.Empty);
            }

        }


        #endregion
    }

}//end of root namespace
