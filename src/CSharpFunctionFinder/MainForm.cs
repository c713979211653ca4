using System;
using System.Windows.Forms;
using CSharpFunctionFinder.Properties;

namespace CSharpFunctionFinder
{
    /// <summary>
    /// Main form.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Attributes

        #region General

        bool _closing;
        readonly FunctionManager _funcManager = new FunctionManager();
		int _result;
		int _funcCount;
        
        #endregion General
        
        #endregion Attributes

        #region Methods

		#region Command Methods

		/// <summary>
		/// Initializes a new instance of the <see cref="MainForm"/> class.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			LoadSettingsAndDefaults();
			SetFuncManEvents();
		}

		/// <summary>
		/// on closing
		/// </summary>        
		/// <param name="e">The <see cref="T:System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Set before stopping the worker so its completed handler skips updating a form that
			// is closing.
			_closing = true;

			//user may want to exit before we have finished
			_funcManager.StopWorking();

			// Saved on close so the next start restores font, search and size.
			Settings.Default.CodeBoxFont = codeBox.Font;
			Settings.Default.LastSearchTerm = txtSearchTerm.Text;
			Settings.Default.FormSize = (WindowState == FormWindowState.Normal) ? Size : RestoreBounds.Size;
			Settings.Default.Save();

			base.OnClosing(e);
		}

		/// <summary>
		/// Sets the results text
		/// </summary>
		private void SetResultsText()
		{
			MethodInvoker m = () => Text = string.Format("{0} - Displaying {1} out of {2}", Application.ProductName, _result, _funcCount);
			
			if (IsHandleCreated)
			{
				// Invoke because the DoWork handler calls this from the worker thread; without a
				// handle there is nothing to update.
				Invoke(m);
			}
		}
		
		/// <summary>
		/// highlights whatever you searched for
		/// </summary>
		private void Search()
		{
			if (_funcManager.HasFunctions && (txtSearchTerm.Text.Trim().Length > 0))
			{
				//gets some functions!
				codeBox.Text = _funcManager.FindFunctions(txtSearchTerm.Text, chkExcludeEvents.Checked, out _result);
				
				//highlight attr so that o looks nice
				codeBox.FormatLines();
			}
			else
			{
				// Zero when nothing is cached or the term is blank, so the title never shows stale
				// counts.
				_result = 0;
				codeBox.Text = string.Empty;
			}

			//set results
			SetResultsText();
		}
		
		/// <summary>
		/// updates the auto complete source for the search textbox
		/// </summary>
		private void UpdateAutoCompleteSource()
		{
			if (_funcManager.HasFunctions)
			{
				txtSearchTerm.AutoCompleteCustomSource = Function.GetFunctionNames(_funcManager.Functions);
			}
		}
		
		/// <summary>
		/// sets up listeners for the func manager
		/// </summary>
		private void SetFuncManEvents()
		{
			//handles visual updates based on events
			_funcManager.DoWork += (o, s) =>
			                       	{
                                        // DoWork runs on the background thread, so the title
                                        // change is marshalled with Invoke.
                                        if (_closing)
                                        {
                                            return;
                                        }

			                           	MethodInvoker m = () => Text = Application.ProductName + " - Working...";
			                           	
			                           	if (IsHandleCreated)
			                           	{
			                           		Invoke(m);
			                           	}
			                       	};
			
			//after caching all
			_funcManager.RunWorkerCompleted += (o, s) =>
			                                   	{
                                                    if(_closing)
                                                    {
                                                        return;
                                                    }

			                                   		// Runs on the UI thread after FunctionManager has
			                                   		// already stored the new result.
			                                   		if (_funcManager.HasFunctions)
			                                   		{
			                                   			//get info
			                                   			_funcCount = _funcManager.Functions.Length;
			                                   			UpdateAutoCompleteSource();
			                                   		}
			                                   		
			                                   		Search();
			                                   	
			                                   		SetResultsText();
			                                   	};

		}

		/// <summary>
		/// load screen settings
		/// </summary>
		private void LoadSettingsAndDefaults()
		{
			codeBox.Font = Settings.Default.CodeBoxFont;
			chkExcludeEvents.Checked = Settings.Default.ExcludeEvents;
			txtSearchTerm.AutoCompleteMode = Settings.Default.TextBoxAutoCompleteMode;
			txtSearchTerm.Delay = Settings.Default.UpdateDelay;
			txtSearchTerm.Text = Settings.Default.LastSearchTerm;
			
			//use the projects folder when no search paths are saved
			if (Settings.Default.Repos == null)
			{
				Settings.Default.Repos = new System.Collections.Specialized.StringCollection();
			}
			
			if (Settings.Default.Repos.Count == 0)
			{
				string path = Misc.GetProjectsPath();
				
				if (path.Length > 0)
				{
					Settings.Default.Repos.Add(path);
				}
			}
			
			//cache all functions
			_funcManager.CacheAll();

			//set last saved size, if one was saved
			if(Settings.Default.FormSize != System.Drawing.Size.Empty)
			{
				Size = Settings.Default.FormSize;
			}
		}

		#endregion Command Methods

		#region Event Handling Methods
        
		/// <summary>
		/// Handles the Click event of the btnSettings control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnSettings_Click(object sender, EventArgs e)
		{
			using (var d = new SettingsDialog())
			{
				if (d.ShowDialog() == DialogResult.OK)
				{
					txtSearchTerm.Delay = Settings.Default.UpdateDelay;
					txtSearchTerm.AutoCompleteMode = Settings.Default.TextBoxAutoCompleteMode;
                    
					//check if we need to recache
					if (d.NeedsCaching)
					{
						// Caching runs in the background, so the autocomplete list here still
						// holds the old functions; the completed handler refreshes it.
						_funcManager.CacheAll();
						UpdateAutoCompleteSource();
					}
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the btnExit control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Handles the TextChangedDelayed event of the txtSearchTerm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void txtSearchTerm_TextChangedDelayed(object sender, EventArgs e)
		{
			Search();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the chkExcludeEvents control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void chkExcludeEvents_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.ExcludeEvents = chkExcludeEvents.Checked;
			// The name list filters events using the setting just stored, so the order of these
			// lines matters.
			UpdateAutoCompleteSource();
			Search();
		}

		/// <summary>
		/// Handles the KeyDown event of the codeBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void codeBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Control)
			{
				if(e.KeyCode == Keys.Oemplus)
				{
					float size = codeBox.Font.Size;
					size += 1F;
					System.Drawing.Font old = codeBox.Font;
            
					codeBox.Font = new System.Drawing.Font(codeBox.Font.FontFamily, size, codeBox.Font.Style);
					old.Dispose();
				}
				else if(e.KeyCode == Keys.OemMinus)
				{
					// Font sizes are kept at 5 points or more.
					if(codeBox.Font.Size < 6)
					{
						return; //can't shrink further
					}

					float size = codeBox.Font.Size;
					size -= 1F;
					System.Drawing.Font old = codeBox.Font;
        
					codeBox.Font = new System.Drawing.Font(codeBox.Font.FontFamily, size, codeBox.Font.Style);
					old.Dispose();
				}
			}
		}
        
		#endregion Event Handling Methods

		#endregion Methods
	}
}
