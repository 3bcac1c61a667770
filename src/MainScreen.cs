using System;
using System.IO;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Main window: reads the configuration at start, shows the loaded data file and the status of
    /// both load ports.
    /// </summary>
    public partial class MainScreen : Form
    {
        public static volatile bool processProcRunning = false;
        public static bool processFlagRunning = false;
        /* true while the loaded file has time domain data */
        public static bool displayingTimeDomainFile = false;
        public static bool isRegistered = false;
        public static bool isTrialPeriod = false;
        public static byte keyStatus = 0;

        public MainScreen()
        {
            InitializeComponent();
            this.Text = Constants.APPNAME;
        }

        private void MainScreen_Load(object sender, EventArgs e)
        {
            Configuration.workingDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.SetCurrentDirectory(Configuration.workingDir);    /* the log folder is relative */
            Configuration.GetCurrentConfiguration();
            Configuration.GetAdminRecord();
            Configuration.GetBclOpts();
            Configuration.GetGraphOptions();

            foreach (string dir in new string[] { Configuration.config.reducedPath, Configuration.config.rawPath, Configuration.config.csvPath, Configuration.config.debugPath })
                Directory.CreateDirectory(dir);
            foreach (string lp in new string[] { Constants.PORT_1_STR, Constants.PORT_2_STR })
                foreach (string store in new string[] { Constants.MURATEC_DATA_STORE, Constants.DAIFUKU_DATA_STORE, Constants.COMBINED_DATA_STORE })
                    Directory.CreateDirectory(Path.Combine(Configuration.config.csvPath, lp, store));

            checkKey();

            if (File.Exists(Configuration.config.dataFileName))
                DataFile.GetLastDataSet();
        }

        /* The licence key gci.key beside the program; the check uses a Windows volume call, so a failure leaves it unregistered */
        private void checkKey()
        {
            string keyFile = Path.Combine(Configuration.workingDir, Constants.KEY_FILENAME);
            if (!File.Exists(keyFile))
                keyStatus = Constants.KEY_IS_MISSING;
            else
            {
                try
                {
                    keyStatus = appKey.validate(keyFile) ? Constants.KEY_IS_VALID : Constants.KEY_IS_INVALID;
                }
                catch (Exception ex)
                {
                    Logging.Log("Key check failed: " + ex.Message);
                    keyStatus = Constants.KEY_IS_INVALID;
                }
            }
            isRegistered = (keyStatus == Constants.KEY_IS_VALID);
            Logging.Log("Key status " + keyStatus.ToString());
        }

        /* Port, SPC and upload threads write the status labels */
        public static void UpdateMainLabel(Label l, string s)
        {
            if (l.InvokeRequired)
                l.BeginInvoke(new Action(() => l.Text = s));
            else
                l.Text = s;
        }

        /* Reloads config.dataFileName after an upload or import; called from any thread */
        public static void updateScreen()
        {
            MainScreen ms = Program.mainScreen;
            if (ms.InvokeRequired)
                ms.BeginInvoke(new Action(updateScreen));
            else
                DataFile.GetLastDataSet();
        }

        public void enableTDoptions()
        {
            displayingTimeDomainFile = true;
        }

        public void disableTDoptions()
        {
            displayingTimeDomainFile = false;
        }

        public void enableBCLoptions()
        {
        }

        public void disableBCLoptions()
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
