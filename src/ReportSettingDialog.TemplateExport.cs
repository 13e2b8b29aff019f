/*
 * Saves a report setting and writes it into the setting's own daily, monthly and yearly Excel
 * templates. It also deletes pages and stores page-title edits from the dialog's grids. The OK
 * handler opens a settings-database transaction, saves, then calls ExcelExport, which runs
 * ExportTemplate for each cycle type. ExportTemplate copies a default workbook when the setting
 * has none, fills one worksheet per page through WriteSheet and WriteStampCheck, drops unused page
 * sheets and saves through SaveTemplate. Any export failure rolls back the transaction, but
 * template files already saved for an earlier cycle type stay on disk. Grid title edits go
 * straight to wk_report_page, and _tmpPageTitle holds the previous title so a failed write can be
 * undone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSpreadsheet;
using EdgeApp.Common;

namespace EdgeApp
{
	public partial class ReportSettingDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Deletes the given pages that hold data from wk_report_page and wk_report_item after the
		/// user confirms, all in one transaction. It returns -1 when nothing can be deleted, when
		/// the user declines or when any step fails. Otherwise it returns the affected-row count of
		/// the last DELETE run, which is the item delete of the last page and can be 0.
		/// </summary>
		private int DeletePage(List<ReportSetting.ReportPage> pageList)
		{
			// Pages for which IsEmptyData is true are skipped, so only pages that carry data are
			// deleted; if every page is empty the user gets a message instead.
			List<ReportSetting.ReportPage> list = new List<ReportSetting.ReportPage>();

			foreach (ReportSetting.ReportPage reportPage in pageList)
			{
				if (!reportPage.IsEmptyData())
				{
					list.Add(reportPage);
				}
			}

			if (list.Count == 0)
			{
				AppUtils.ShowMessageOK(Constant.REPORT_PAGE_SETTING_DELETE_ERROR_MESSAGE);
				return -1;
			}

			//------------------------------------------
			//　確認メッセージ表示
			//
			//------------------------------------------
			if (AppUtils.ShowMessageYesNo(Constant.REPORT_MESSAGE_DELETE, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				// No is the default button, so declining, or just pressing Enter, leaves the
				// database untouched.
				return -1;
			}

			// 消去されるページは削除する
			int effectCount = 0;
			// One transaction covers every page, so a failure on any page rolls back the deletions
			// already made for earlier pages as well.
			if (!SQLiteDBAccess.SettingInstance.TransactionStart())
			{
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				return -1;
			}

			foreach (ReportSetting.ReportPage page in list)
			{
				// Each page row is removed by its id, then its items by report_page_id. Only -1
				// from ExecuteNonQuery counts as a failure; 0 affected rows is accepted.
				effectCount = SQLiteDBAccess.SettingInstance.ExecuteNonQuery("DELETE FROM wk_report_page\r\n                                                    WHERE id = ?", new object[] { page.ReportPageId });
				if (-1 == effectCount)
				{
					SQLiteDBAccess.SettingInstance.RollBack();
					AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
					return effectCount;
				}

				effectCount = SQLiteDBAccess.SettingInstance.ExecuteNonQuery("DELETE FROM wk_report_item\r\n                                                    WHERE report_page_id = ?", new object[] { page.ReportPageId });
				if (-1 == effectCount)
				{
					SQLiteDBAccess.SettingInstance.RollBack();
					AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
					return effectCount;
				}
			}

			// A failed commit is still followed by RollBack, is reported, and returns -1.
			if (!SQLiteDBAccess.SettingInstance.Commit())
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				return -1;
			}
			return effectCount;
		}

		/// <summary>
		/// Checks that the setting name is filled in, then saves and exports inside one
		/// settings-database transaction while the layout is disabled and the wait panel is shown.
		/// Each failure path rolls back, hides the panel, shows its message and enables the layout
		/// again before returning.
		/// </summary>
		private async void okButton_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textEditSettingName.Text))
			{
				AppUtils.ShowMessageOK(Constant.REPORT_SETTINGMAIN_ERR_SETTINGNAME);
				this.textEditSettingName.Focus();
				return;
			}

			this.layoutControl1.Enabled = false;
			AppUtils.ShowWaitPanel(this);
			// The transaction opened here stays open across SaveToDB and ExcelExport, and the
			// single Commit below runs only after both succeed.
			if (!SQLiteDBAccess.SettingInstance.TransactionStart())
			{
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				this.layoutControl1.Enabled = true;
				return;
			}

			//------------------------------------------
			//　DB保存
			//
			//------------------------------------------
			bool dbResult = await SaveToDB();
			if (!dbResult)
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				this.layoutControl1.Enabled = true;
				return;
			}

			//------------------------------------------
			//　エクセル出力
			//
			//------------------------------------------
			int outputResult = ExcelExport();
			// The export codes pick the message shown: -1 is a general action error, -2 a file
			// write or load failure, -3 a missing default template.
			if (outputResult == -1)
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				this.layoutControl1.Enabled = true;
				return;
			}
			else if (outputResult == -2)
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ASSERT_FILE_WRITE_FAILED);
				this.layoutControl1.Enabled = true;
				return;
			}
			else if(outputResult == -3)
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_MASTERTTEMPLATE);
				this.layoutControl1.Enabled = true;
				return;
			}

			if (!SQLiteDBAccess.SettingInstance.Commit())
			{
				SQLiteDBAccess.SettingInstance.RollBack();
				AppUtils.HideWaitPanel(this);
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
				this.layoutControl1.Enabled = true;
				return;
			}

			// After the first successful save the dialog moves from Mode 0 to Mode 1. WriteStamp
			// draws stamp borders only when Mode is nonzero, so later exports get them but the
			// export in this click did not.
			if (this.Mode == 0)
			{
				this.Mode = 1;
			}

			AppUtils.HideWaitPanel(this);
			AppUtils.ShowMessageOK(Constant.REPORT_REGISTRATION_COMPLETE_MESSAGE);
			this.layoutControl1.Enabled = true;
			return;
		}

		/// <summary>
		/// Exports the day, month and year templates in that order and stops at the first nonzero
		/// code, returning it; 0 means all three succeeded. For example, a missing monthly default
		/// template gives -3, and the yearly template is not touched.
		/// </summary>
		private int ExcelExport()
		{
			var result = ExportTemplate(ReportCommon.REPORT_TYPE.DAY);

			if (result == 0)
			{
				result = ExportTemplate(ReportCommon.REPORT_TYPE.MONTH);
			}
			if (result == 0)
			{
				result = ExportTemplate(ReportCommon.REPORT_TYPE.YEAR);
			}

			return result;
		}

		/// <summary>
		/// Loads or creates the template workbook for one cycle type, writes a sheet for each
		/// stored page and saves the file. It returns 0 on success, and also when no pages exist,
		/// in which case nothing is saved. It returns -1 on a query or sheet-write failure, -2 when
		/// the file cannot be copied, loaded or saved, and -3 when the default template is missing.
		/// </summary>
		private int ExportTemplate(ReportCommon.REPORT_TYPE cycletype)
		{
			string[] workSheetNames;
			DevExpress.XtraSpreadsheet.SpreadsheetControl writeSheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
			DevExpress.Spreadsheet.IWorkbook writeWorkbook = writeSheet.Document;
			writeWorkbook.BeginUpdate();

			// The prefix names the worksheets, so "Day" with page 2 gives "Day2". It is used both
			// to find existing sheets and to choose the ones to delete.
			string sheetNamePrefix = "";

			if (ReportCommon.REPORT_TYPE.DAY == cycletype)
			{
				sheetNamePrefix = "Day";
				//ファイルがなければテンプレートを作成
				string pathName = ReportCommon.DayTemplatePath(this.Setting.SettingId);
				// A setting without its own template gets a copy of DailyReport.xlsx from the
				// system template folder. With overwrite false, File.Copy throws rather than
				// replace a file that appeared in the meantime, and that IOException returns -2.
				if (!File.Exists(pathName))
				{
					string defaultPath = Path.Combine(SystemSettings.Instance.TemplatePath, "DailyReport.xlsx");
					if (File.Exists(defaultPath))
					{
						// SafeCreateDirectory is given the file path; if it reports failure the
						// export stops with -2 before any copy is made.
						if (ReportCommon.SafeCreateDirectory(pathName))
						{
							try
							{
								File.Copy(defaultPath, pathName, false);
							}
							catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
							{
								ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, pathName, ex.Message);
								return -2;
							}
						}
						else
						{
							return -2;
						}
					}
					else
					{
						// A missing default template is logged with its path and returns -3, which
						// the OK handler reports with its own message.
						ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, defaultPath);
						return -3;
					}
				}
				if (!writeSheet.LoadDocument(pathName))
					return -2;
			}
			else if (ReportCommon.REPORT_TYPE.MONTH == cycletype)
			{
				// Same steps as the day branch, using MonthlyReport.xlsx and the monthly template
				// path.
				sheetNamePrefix = "Month";
				//ファイルがなければテンプレートを作成
				string pathName = ReportCommon.MonthTemplatePath(this.Setting.SettingId);
				if (!File.Exists(pathName))
				{
					string defaultPath = Path.Combine(SystemSettings.Instance.TemplatePath, "MonthlyReport.xlsx");
					if (File.Exists(defaultPath))
					{
						if (ReportCommon.SafeCreateDirectory(pathName))
						{
							try
							{
								File.Copy(defaultPath, pathName, false);
							}
							catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
							{
								ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, pathName, ex.Message);
								return -2;
							}
						}
						else
						{
							return -2;
						}
					}
					else
					{
						ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, defaultPath);
						return -3;
					}
				}
				if (!writeSheet.LoadDocument(pathName))
					return -2;
			}
			else
			{
				// Any cycle type other than DAY or MONTH is handled here as yearly, using
				// YearlyReport.xlsx.
				sheetNamePrefix = "Year";
				//ファイルがなければテンプレートを作成
				string pathName = ReportCommon.YearTemplatePath(this.Setting.SettingId);
				if (!File.Exists(pathName))
				{
					string defaultPath = Path.Combine(SystemSettings.Instance.TemplatePath, "YearlyReport.xlsx");
					if (File.Exists(defaultPath))
					{
						if (ReportCommon.SafeCreateDirectory(pathName))
						{
							try
							{
								File.Copy(defaultPath, pathName, false);
							}
							catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
							{
								ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, pathName, ex.Message);
								return -2;
							}
						}
						else
						{
							return -2;
						}
					}
					else
					{
						ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, defaultPath);
						return -3;
					}
				}
				if(!writeSheet.LoadDocument(pathName))
					return -2;
			}

			// Reads the stored pages for this setting and cycle type, limited to page numbers up
			// to ReportPageEachLimit; cycle_type is compared against the enum's integer value. A
			// null result means the query failed.
			DataTable reportPages = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                   id
                                                   ,cycle_type
                                                   ,page_number
                                                   ,title
                                                FROM
                                                    report_page
                                                WHERE
                                                    report_setting_id = ?
                                                AND
                                                    cycle_type = ?
                                                AND
                                                    page_number <= ?", new object[] { this.Setting.SettingId, Convert.ToInt32(cycletype), SystemSettings.Instance.ReportPageEachLimit });

			if (reportPages == null)
			{
				writeWorkbook.EndUpdate();
				writeWorkbook.Dispose();
				return -1;
			}

			// With no pages, the loaded workbook is closed unchanged and 0 is returned, so the
			// file on disk stays as copied or as it already was.
			if (0 != reportPages.Rows.Count)
			{
				for (int reportPageIndex = 0; reportPages.Rows.Count > reportPageIndex; reportPageIndex++)
				{
					// DoEvents keeps the window painting during the export, which runs on the UI
					// thread; it also lets other queued handlers run partway through.
					Application.DoEvents();
					if (!WriteSheet(sheetNamePrefix, writeWorkbook, reportPages, reportPageIndex))
					{
						writeWorkbook.EndUpdate();
						writeWorkbook.Dispose();
						return -1;
					}
				}
				writeWorkbook.EndUpdate();


				/////////　不要なシートを削除する

				List<string> allSheetsName = new List<string>();
				// Builds every possible sheet name for this prefix, Prefix1 through PrefixN with N
				// equal to ReportPageEachLimit; names with no page row behind them are removed
				// afterwards. Example: with prefix "Month", limit 3 and pages 1 and 3 stored, only
				// "Month2" is deleted, if the workbook has it. Sheets whose names fall outside
				// this pattern are kept.
				for (int i = 1; i <= SystemSettings.Instance.ReportPageEachLimit; i++)
				{
					Application.DoEvents();
					allSheetsName.Add(string.Format("{0}{1}", sheetNamePrefix, i));
				}

				//保存するシート
				workSheetNames = (from reportPage in reportPages.AsEnumerable()
								  select string.Format("{0}{1}", sheetNamePrefix, reportPage.Field<long>("page_number"))).ToArray();

				//削除するシート
				string[] deleteSheetNames = (from sheet in allSheetsName.AsEnumerable()
											 where !workSheetNames.Contains(sheet)
											 select sheet).ToArray();


				//不要なシートを削除
				Worksheet[] deleteSheets = (from sheet in writeWorkbook.Worksheets.AsEnumerable()
											where deleteSheetNames.Contains(sheet.Name)
											select sheet).ToArray();

				foreach (DevExpress.Spreadsheet.Worksheet item in deleteSheets)
				{
					Application.DoEvents();
					writeWorkbook.Worksheets.Remove(item);
				}

				//ページテンプレートに出力
				if (!SaveTemplate(writeSheet, cycletype))
				{
					// EndUpdate has already run above, so this failure path only needs Dispose
					// before returning -2.
					writeWorkbook.Dispose();
					return -2;
				}

				writeWorkbook.Dispose();
			}
			else
			{
				writeWorkbook.EndUpdate();
				writeWorkbook.Dispose();
			}

			return 0;
		}

		/// <summary>
		/// Fills the worksheet for one page row. It finds or creates the sheet named by the prefix
		/// plus page_number, clears and rewrites the header block, stamps and items, then protects
		/// the sheet again. It returns false only when the item query fails.
		/// </summary>
		private bool WriteSheet(string sheetNamePrefix, IWorkbook workbook, DataTable reportPage, int workSheetIndex)
		{
			Application.DoEvents();
			
			// Items are ordered by cells_no, so the columns are filled from left to right.
			DataTable reportItems = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                    id
                                                    ,group_name
                                                    ,reference_point_lsid
                                                    ,reference_point_id 
                                                    ,title
                                                    ,unit
                                                    ,decimal_point
                                                    ,cells_no
                                                    ,merge_cells_left
                                               FROM
                                                     report_item
                                               WHERE 
                                                     report_page_id = ?
                                            ORDER BY cells_no", new object[] { reportPage.Rows[workSheetIndex]["id"] });

			if (reportItems == null)
			{
				return false;
			}

			string sheetName = string.Format("{0}{1}", sheetNamePrefix, reportPage.Rows[workSheetIndex].Field<long>("page_number"));
			var Sheet = (from sheet in workbook.Worksheets.AsEnumerable()
						 where sheet.Name == sheetName
						 select sheet).ToArray();

			Worksheet writeSheet;
			// A missing page sheet is created as a copy of the workbook's first worksheet, given
			// its page name, and moved to the position given by the page's row index.
			if (Sheet.Length == 0)
			{
				writeSheet = workbook.Worksheets.Add();
				writeSheet.CopyFrom(workbook.Worksheets[0]);
				writeSheet.Name = string.Format("{0}{1}", sheetNamePrefix, reportPage.Rows[workSheetIndex].Field<long>("page_number"));
				writeSheet.Move(workSheetIndex);
			}
			else
			{
				writeSheet = Sheet[0];
			}

			// The sheet is unprotected before any edits and protected again at the end.
			if (writeSheet.IsProtected == true)
			{
				writeSheet.Unprotect("");
			}
			//シート内容をクリアする
			writeSheet.ClearContents(writeSheet.Range["B6:Q11"]);
			// ClearContents removes the values in B6:Q11. The group row is unmerged so that merges
			// from an earlier export do not carry over before the new ones are applied.
			writeSheet.Range["B6:Q6"].UnMerge();

			///DM_1016 ページがが選択されていない状態でエクセル出力を行うと、赤枠が反映される不具合
			///No.5 対応 赤枠不具合修正
			writeSheet.Range["B6:Q6"].Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
			// The page title goes into the F2:K2 range of the header.
			writeSheet.Range["F2:K2"].Value = Convert.ToString(reportPage.Rows[workSheetIndex]["title"]);

			// Stamp labels and the company name are rewritten on every export, not only for new
			// sheets.
			WriteStampCheck(writeSheet);

			//ページ内のデータをエクセルシートにセット
			for (int itemIndex = 0; reportItems.Rows.Count > itemIndex; itemIndex++)
			{
				// Cells is zero-based. For an item with cells_no 3, the group name goes to D6, the
				// title to D7 and the unit to D11, all inside the B6:Q11 block cleared above.
				Application.DoEvents();

				//「項目名」
				writeSheet.Cells[6, Convert.ToInt32(reportItems.Rows[itemIndex]["cells_no"])].Value = Convert.ToString(reportItems.Rows[itemIndex]["title"]);
				//「単位」
				writeSheet.Cells[10, Convert.ToInt32(reportItems.Rows[itemIndex]["cells_no"])].Value = Convert.ToString(reportItems.Rows[itemIndex]["unit"]);
				//「グループ名」
				if ((bool)reportItems.Rows[itemIndex]["merge_cells_left"] == true)
				{
					//書かれていたら、前のセルもマージする
					DevExpress.Spreadsheet.Range leftRange = writeSheet.Cells[5, Convert.ToInt32(reportItems.Rows[itemIndex]["cells_no"]) - 1];
					// When merge_cells_left is set, the group cell is merged with the one to its
					// left, so cells_no 3 merges C6:D6; the group name is then written to the
					// right-hand cell's address.
					DevExpress.Spreadsheet.Range rightRange = writeSheet.Cells[5, Convert.ToInt32(reportItems.Rows[itemIndex]["cells_no"])];
					writeSheet.Range[leftRange.GetReferenceA1() + ":" + rightRange.GetReferenceA1()].Merge();
				}
				writeSheet.Cells[5, Convert.ToInt32(reportItems.Rows[itemIndex]["cells_no"])].Value = Convert.ToString(reportItems.Rows[itemIndex]["group_name"]);
			}

			// Re-protects the sheet so that only selecting locked and unlocked cells is allowed.
			writeSheet.Protect("", WorksheetProtectionPermissions.SelectLockedCells | WorksheetProtectionPermissions.SelectUnlockedCells);

			return true;
		}

		/// <summary>
		/// Clears all stamp slots, then fills them from slot 0 onward in the order Stamp4, Stamp3,
		/// Stamp2, Stamp1, skipping disabled ones. Example: with only Stamp4 and Stamp2 enabled,
		/// StampString4 goes to slot 0, StampString2 to slot 1, and stampCount ends at 2.
		/// DeleteStamp then resets the unused slots, and the company name goes into the slot after
		/// the last stamp.
		/// </summary>
		private void WriteStampCheck(Worksheet worksheet)
		{
			//まず、全ての印刷値、印刷名を空欄にする
			WriteBlankStamp(worksheet);


			int stampCount = 0;

			if (this.Setting.Stamp4)
			{
				WriteStamp(worksheet, stampCount, this.Setting.StampString4);
				stampCount++;
			}
			if (this.Setting.Stamp3)
			{
				WriteStamp(worksheet, stampCount, this.Setting.StampString3);
				stampCount++;
			}
			if (this.Setting.Stamp2)
			{
				WriteStamp(worksheet, stampCount, this.Setting.StampString2);
				stampCount++;
			}
			if (this.Setting.Stamp1)
			{
				WriteStamp(worksheet, stampCount, this.Setting.StampString1);
				stampCount++;
			}

			DeleteStamp(worksheet, stampCount);

			WriteCampanyName(stampCount, worksheet);
		}

		/// <summary>
		/// Writes a stamp label into row 1 of the slot's column and shrinks it to fit. When Mode is
		/// nonzero, rows 2 to 5 below it are unmerged, given thin black borders together with row
		/// 1, and merged back into one stamp box.
		/// </summary>
		private void WriteStamp(Worksheet worksheet, int stampCount, string value)
		{
			Range targetCell = worksheet.Range[string.Format("{0}1", SHEET_RANGE[stampCount])];
			targetCell.Value = value;
			targetCell.Alignment.ShrinkToFit = true;

			if (Mode != 0)
			{
				Range mergeTargetCell = worksheet.Range[string.Format("{0}2:{1}{2}", SHEET_RANGE[stampCount], SHEET_RANGE[stampCount], 5)];
				worksheet.UnMergeCells(mergeTargetCell);

				worksheet.Range[string.Format("{0}:{1}{2}", targetCell.GetReferenceA1(), SHEET_RANGE[stampCount], 5)].Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
				worksheet.MergeCells(mergeTargetCell);
			}

		}

		/// <summary>
		/// Clears rows 1 to 5 in every column listed in SHEET_RANGE, which removes labels and the
		/// company name left from the previous export.
		/// </summary>
		private void WriteBlankStamp(Worksheet workSheet)
		{
			for (int count = 0; count < SHEET_RANGE.Length; count++)
			{
				workSheet.Range[string.Format("{0}1:{1}5", SHEET_RANGE[count], SHEET_RANGE[count])].Value = null;
			}
		}

		/// <summary>
		/// Resets the stamp slots from stampCount up to slot 3. Borders are removed from the label
		/// cell and the box below it, the box keeps only a bottom border, and it is unmerged. The
		/// first unused slot also gets a right border on both parts. Example: stampCount 2 resets
		/// slots 2 and 3, and only slot 2 gets the right border.
		/// </summary>
		private void DeleteStamp(Worksheet worksheet, int stampCount)
		{
			int boder = 0;
			while (stampCount < 4)
			{
				var targetCell = worksheet.Range[string.Format("{0}1", SHEET_RANGE[stampCount])];
				var targetBorder = targetCell.Borders;
				targetBorder.RemoveBorders();

				var targetCell2 = worksheet.Range[string.Format("{0}{1}:{2}{3}", SHEET_RANGE[stampCount], 2, SHEET_RANGE[stampCount], 5)];
				var targetBorder2 = targetCell2.Borders;
				targetBorder2.RemoveBorders();

				targetBorder2.BottomBorder.LineStyle = BorderLineStyle.Thin;
				targetBorder2.BottomBorder.Color = Color.Black;
				if (boder==0)
				{
					targetBorder.RightBorder.LineStyle = BorderLineStyle.Thin;
					targetBorder.RightBorder.Color = Color.Black;
					targetBorder2.RightBorder.LineStyle = BorderLineStyle.Thin;
					targetBorder2.RightBorder.Color = Color.Black;
				}
				//DM_1011 4:56 ~ 最後のスタンプにボーダーがつかない不具合に対応
				worksheet.UnMergeCells(targetCell2);

				stampCount++;
				boder++;
			}
			// boder reaches 4 only when no stamp is enabled. Slot 0 is then reset again, which
			// removes the right border the loop gave it and keeps only the box's bottom border.
			if(boder == 4)
			{
				var targetCell = worksheet.Range[string.Format("{0}1", SHEET_RANGE[0])];
				var targetBorder = targetCell.Borders;
				targetBorder.RemoveBorders();

				var targetCell2 = worksheet.Range[string.Format("{0}{1}:{2}{3}", SHEET_RANGE[0], 2, SHEET_RANGE[0], 5)];
				var targetBorder2 = targetCell2.Borders;
				targetBorder2.RemoveBorders();

				targetBorder2.BottomBorder.LineStyle = BorderLineStyle.Thin;
				targetBorder2.BottomBorder.Color = Color.Black;
			}
		}

		/// <summary>
		/// Writes the company name, right-aligned, into row 5 of the SHEET_RANGE column at index
		/// stampCount, the slot right after the last stamp written; with no stamps that is slot 0.
		/// </summary>
		private void WriteCampanyName(int stampCount, Worksheet worksheet)
		{
			DevExpress.Spreadsheet.Range targetCell = worksheet.Range[string.Format("{0}{1}", SHEET_RANGE[stampCount], 5)];

			targetCell.Value = this.Setting.CompanyName;
			targetCell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Right;

		}

		/// <summary>
		/// Saves the control's document to the template path for the cycle type, the same path
		/// ExportTemplate loaded. IO and access errors are logged and return false; other
		/// exceptions propagate.
		/// </summary>
		private bool SaveTemplate(SpreadsheetControl writeSheet, ReportCommon.REPORT_TYPE cycleType)
		{
			Application.DoEvents();
			string pathName;
			if (cycleType == ReportCommon.REPORT_TYPE.DAY)
			{
				pathName = ReportCommon.DayTemplatePath(this.Setting.SettingId);
			}
			else if (cycleType == ReportCommon.REPORT_TYPE.MONTH)
			{
				pathName = ReportCommon.MonthTemplatePath(this.Setting.SettingId);
			}
			else
			{
				pathName = ReportCommon.YearTemplatePath(this.Setting.SettingId);
			}
			try
			{
				writeSheet.SaveDocument(pathName);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, pathName, ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Each format button opens the current setting's template for its cycle type in Excel.
		/// </summary>
		private void dayFormatButton_Click(object sender, EventArgs e)
		{
			string pathName = ReportCommon.DayTemplatePath(this.Setting.SettingId);
			FormatEdit(pathName);
		}

		private void monthFormatButton_Click(object sender, EventArgs e)
		{
			string pathName = ReportCommon.MonthTemplatePath(this.Setting.SettingId);
			FormatEdit(pathName);
		}

		private void yearFormatButton_Click(object sender, EventArgs e)
		{
			string pathName = ReportCommon.YearTemplatePath(this.Setting.SettingId);
			FormatEdit(pathName);
		}

		/// <summary>
		/// Opens the template in the installed Excel for manual layout editing. A missing file or a
		/// missing Excel install is logged and reported, and nothing is started. The path is
		/// wrapped in quotes so a path containing spaces reaches Excel as one argument.
		/// </summary>
		private void FormatEdit(string pathName)
		{
			//そもそも、テンプレートが存在しなければお知らせを出して終了
			if (!File.Exists(pathName))
			{
				AppUtils.ShowMessageOK(Constant.REPORT_MESSAGE_ERROR_NO_FILE);
				ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, pathName);
				return;
			}

			//Excelのインストールを確認する
			if (!AppUtils.CheckExcelInstalled())
			{
				ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL);
				AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
				return;
			}

			// The message is shown through the error-message dialog before Excel starts.
			AppUtils.ShowErrorMessage(Constant.REPORT_SETTINGMAIN_MESSAGE_ACTION);

			System.Diagnostics.Process.Start("Excel.exe", "\"" + pathName + "\"");
		}

		/// <summary>
		/// Stores the row's Title as it stands when an edit begins, so a ValidateRow handler can
		/// put it back if writing the new title to wk_report_page fails.
		/// </summary>
		private void PageTitle_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			GridColumn titleColumn = view.Columns["Title"];
			_tmpPageTitle = (string)view.GetRowCellValue(e.RowHandle, titleColumn);
		}

		/// <summary>
		/// Writes the edited daily page title to the work table; on failure, the old title from
		/// _tmpPageTitle is restored and an error is shown. The month and year handlers do the same
		/// for their cycle types.
		/// </summary>
		private void gridViewDay_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			ReportSetting.ReportPage editPage = e.Row as ReportSetting.ReportPage;

			//該当帳票のタイトルをワークテーブルに反映
			if (!ReflectionPageTitleToWorkTable(ReportCommon.REPORT_TYPE.DAY, editPage))
			{
				editPage.Title = _tmpPageTitle;
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
			}
		}

		private void gridViewMonth_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			ReportSetting.ReportPage editPage = e.Row as ReportSetting.ReportPage;

			//該当帳票のタイトルをワークテーブルに反映
			if (!ReflectionPageTitleToWorkTable(ReportCommon.REPORT_TYPE.MONTH, editPage))
			{
				editPage.Title = _tmpPageTitle;
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
			}
		}

		private void gridViewYear_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			ReportSetting.ReportPage editPage = e.Row as ReportSetting.ReportPage;

			//該当帳票のタイトルをワークテーブルに反映
			if (!ReflectionPageTitleToWorkTable(ReportCommon.REPORT_TYPE.YEAR, editPage))
			{
				editPage.Title = _tmpPageTitle;
				AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
			}
		}

		/// <summary>
		/// Upserts the page title into wk_report_page, keyed by setting id, cycle type and page
		/// number: an existing row is updated, otherwise a new row is inserted. Success needs
		/// exactly one affected row, so a failed query, a statement error or an update that hits
		/// several rows returns false.
		/// </summary>
		private bool ReflectionPageTitleToWorkTable(ReportCommon.REPORT_TYPE cycleType, ReportSetting.ReportPage editPage)
		{
			DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT  id
                                                               ,title
                                                        FROM    wk_report_page
                                                        WHERE   report_setting_id = ?
                                                        AND     cycle_type = ?
                                                        AND     page_number = ?", new object[] { this.Setting.SettingId, (int)cycleType, editPage.PageNumber });

			if (dt != null)
			{
				if (dt.Rows.Count > 0)
				{
					if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE  wk_report_page
                                                        SET     title = ?
                                                        WHERE   report_setting_id = ?
                                                        AND     cycle_type = ?
                                                        AND     page_number = ?", new object[] { editPage.Title, this.Setting.SettingId, (int)cycleType, editPage.PageNumber }) == 1)
					{
						return true;
					}
				}
				else
				{
					if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO wk_report_page(
                                                            report_setting_id
                                                           ,cycle_type
                                                           ,page_number
                                                           ,title)
                                                VALUES      (?,?,?,?)", new object[] { this.Setting.SettingId, (int)cycleType, editPage.PageNumber, editPage.Title }) == 1)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
