/*
 * Prints a DataGridView as a bordered table through a print preview dialog. PrintForm gives the
 * PrintDocument to the preview dialog, which raises BeginPrint and then PrintPage once per page.
 * BeginPrint resets the paging state and sums the column widths; PrintPage lays out columns on the
 * first page, draws the report title, date and grey column header row at the top of each page, and
 * draws rows from iRow until the next one would cross the bottom margin. iRow, bFirstPage and
 * bNewPage carry progress from one PrintPage call to the next, so BeginPrint must run before the
 * first page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;

namespace NorteVel
{
    class CPrint
    {
        int iCellHeight;
        int iTotalWidth;
        /// <summary>
        /// Index of the next grid row to print; it survives between pages so each page resumes
        /// where the last stopped.
        /// </summary>
        int iRow;
        bool bFirstPage;
        bool bNewPage;
        int iHeaderHeight;
        StringFormat strFormat;
        /// <summary>
        /// Filled on the first page only and reused on later pages; entry i holds the x and width
        /// of the column at index i in gw.Columns.
        /// </summary>
        ArrayList arrColumnLefts = new ArrayList();
        ArrayList arrColumnWidths = new ArrayList();
        PrintDocument printDocument = new PrintDocument();
        DataGridView gw = new DataGridView();
        string reportHeader;

        public CPrint(DataGridView gridView, string ReportHeader)
        {
            // Handlers are attached once here; Dispose detaches them with new delegates, which
            // works because delegate equality compares target and method.
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            gw = gridView;
            reportHeader = ReportHeader;
        }

        public void Dispose()
        {
            printDocument.PrintPage -= new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.BeginPrint -= new PrintEventHandler(printDocument_BeginPrint);
            printDocument.Dispose();
            gw = null;
        }

        public void PrintForm()
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();

            dlg.Document = printDocument;
            dlg.ShowDialog();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int iLeft	= e.MarginBounds.Left;				// 출력되는 Table의 좌상단 우치의 결정.
                int iTop	= e.MarginBounds.Top;				// 출력되는 Table의 좌상단 우치의 결정.
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;
                
                // 첫 페이지는 Table의 Header 부분을 먼저 출력해 준다.
                if (bFirstPage == true)
                {
                    foreach (DataGridViewColumn GridCol in gw.Columns) 
                    {    
                        // The expression reduces to floor(Width * MarginWidth / TotalWidth):
                        // columns of 100 and 300 (total 400) on a 600-wide margin become 150 and
                        // 450, scaling the grid to the printable width.
                        iTmpWidth		= (int)(Math.Floor((double)((double)GridCol.Width / (double)iTotalWidth) * iTotalWidth * ((double)e.MarginBounds.Width / (double)iTotalWidth)));
                        // Overwritten for every column, so the header row height is the value
                        // measured for the last column plus 11.
                        iHeaderHeight	= (int)(e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        arrColumnLefts.Add(iLeft);
                        arrColumnWidths.Add(iTmpWidth);

                        iLeft += iTmpWidth;
                    }
                }
                // Main Loop
		        while (iRow <= gw.Rows.Count - 1)		// 실제 DATA부분을  출력함.
		        {
			        DataGridViewRow GridRow = gw.Rows[iRow];
			        iCellHeight = GridRow.Height + 5;

			        int iCount = 0;

			        // Page의 하단 부분을 넘어가거나 Table의 Header 출력 부분을 출력한 경우
			        if (iTop + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
			        {
                        bNewPage        = true;
				        bFirstPage      = false;
				        bMorePagesToPrint = true;
				        break;
			        }
			        else
			        {
				        // Table의 Header 부분을 출력함.
				        if (bNewPage == true)
				        {
					        // The title sits above the top margin: its y is the margin top minus
					        // the title's measured height minus 13.
					        e.Graphics.DrawString(	reportHeader, 
                                                    new Font(gw.Font, FontStyle.Bold),
						                            Brushes.Black, 
                                                    e.MarginBounds.Left,
                                                    e.MarginBounds.Top - e.Graphics.MeasureString(reportHeader, new Font(gw.Font, 
						                            FontStyle.Bold), e.MarginBounds.Width).Height - 13);

                            String strDate = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
					
					        // The date is right-aligned by starting at Left plus the margin width
					        // minus the date's measured width.
					        e.Graphics.DrawString(	strDate, 
                                                    new Font(gw.Font, FontStyle.Bold), 
						                            Brushes.Black, 
                                                    e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strDate, 
                                                    new Font(gw.Font, 
						                            FontStyle.Bold), e.MarginBounds.Width).Width),
						                            e.MarginBounds.Top - e.Graphics.MeasureString(reportHeader,new Font(new Font
						                            (gw.Font, FontStyle.Bold), FontStyle.Bold),e.MarginBounds.Width).Height - 13);
					
					        iTop = e.MarginBounds.Top;
					
					        foreach (DataGridViewColumn GridCol in gw.Columns)
					        {
						        e.Graphics.FillRectangle(new SolidBrush(Color.LightGray),
							        new Rectangle((int)arrColumnLefts[iCount], iTop,(int)arrColumnWidths[iCount], iHeaderHeight));
						
						        e.Graphics.DrawRectangle(Pens.Black,
							        new Rectangle((int)arrColumnLefts[iCount],iTop,(int)arrColumnWidths[iCount],iHeaderHeight));
						
						        // Header text is centred in its cell and trimmed with an ellipsis
						        // through strFormat.
						        e.Graphics.DrawString(	GridCol.HeaderText,GridCol.InheritedStyle.Font,
							        new SolidBrush(GridCol.InheritedStyle.ForeColor),
							        new RectangleF((int)arrColumnLefts[iCount],iTop,(int)arrColumnWidths[iCount],iHeaderHeight),
							        strFormat);
						        iCount++;
					        }
					        bNewPage = false;
					        iTop += iHeaderHeight;
				        }
				        iCount = 0;
				
				        // Data 부분을 출력함.
				        foreach (DataGridViewCell Cel in GridRow.Cells) 
				        {
					        if (Cel.Value != null)
					        {
						        e.Graphics.DrawString(	Cel.Value.ToString(),Cel.InheritedStyle.Font,
						        new SolidBrush(Cel.InheritedStyle.ForeColor),new RectangleF
						        ((int)arrColumnLefts[iCount],(float)iTop,(int)arrColumnWidths[iCount],(float)iCellHeight),strFormat);
					        }
					        e.Graphics.DrawRectangle(Pens.Black,
						        new Rectangle((int)arrColumnLefts[iCount],iTop,(int)arrColumnWidths[iCount],iCellHeight));
					        iCount++;
				        }
			        }
			        // Reached only for a drawn row, because the page-full case leaves the loop
			        // with break first.
			        iRow++;
                    iTop += iCellHeight;	// page의 아래 부분에 해당이 될 때까지 다음 라인에 출력을 한다.
		        }
                // Setting HasMorePages true makes the PrintDocument raise PrintPage again for the
                // next page; false ends the job after this one.
                if(bMorePagesToPrint == true)
			        e.HasMorePages =	true;
		        else
			        e.HasMorePages =	false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                // Recreated at each print run, along with every other paging value reset below, so
                // a second preview starts again from the first row.
                strFormat				= new StringFormat();
                strFormat.Alignment		= StringAlignment.Center;
                strFormat.LineAlignment	= StringAlignment.Center;
                strFormat.Trimming		= StringTrimming.EllipsisCharacter;
                arrColumnLefts.Clear();
                arrColumnWidths.Clear();
                iCellHeight				= 0;
                iRow					= 0;
                bFirstPage				= true;
                bNewPage				= true;
                iTotalWidth				= 0;

                // 1. Get Total Width 
                foreach (DataGridViewColumn GridCol in gw.Columns) 
                {
                    // The sum covers every column in gw.Columns and is the denominator for scaling
                    // column widths on the first page.
                    iTotalWidth += GridCol.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
