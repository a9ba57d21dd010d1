/*
 * Builds an editor for a placement job out of three views that share the job data held in Global:
 * an image view (ctlImage), a tabbed grid (ctlGrid) and a property panel (ctlEditProperty). Clicks
 * in the image or the grid select the matching grid row and property page. Edits made in the
 * property panel are written into Global.g_JobData.placeData, pickData or pcbData, set
 * Define.bSave, and ask the image or grid to redraw. Deleting a place, running the external
 * optimizer and rotating the board rewrite the shared arrays and draw lists, then renumber and
 * redraw them. The constructor must run before any handler fires, since it creates the image and
 * property views and wires every event to them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using WinSCP;
using Infragistics.Win.UltraWinGauge;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace NorteVel
{
    /// <summary>
    /// Acts as a hub between its child views: it owns no job data itself and reads and writes the
    /// shared static state in Global and Define.
    /// </summary>
    public class UCPEdit : System.Windows.Forms.UserControl
    {
       /// <summary>
       /// Created in the constructor rather than in InitializeComponent, and always docked into
       /// splitContainer1.Panel1.
       /// </summary>
       private UCPCBImgae ctlImage;
       /// <summary>
       /// Property panel whose host panel depends on Define.DisplayType; most handlers call
       /// NullProperty on it to clear the current page before showing a new one.
       /// </summary>
       private UCEditProperty ctlEditProperty;

       /// <summary>
       /// Layout is decided here once: with DisplayType 1 the property panel takes the grid's
       /// neighbour panel and the vision view is docked later in Load; otherwise the vision view
       /// sits beside the grid and the property panel sits beside the image.
       /// </summary>
       public UCPEdit()
       {
            // This call is required by the Windows Form Designer.

           
            InitializeComponent();

            // The image view must exist before the event subscriptions below, because its events
            // are wired at the end of the constructor.
            ctlImage = new UCPCBImgae();
            splitContainer1.Panel1.Controls.Add(ctlImage);
            ctlImage.Dock = DockStyle.Fill;

            // Each UCPEdit replaces the shared Global.g_Vision instance, so other code that holds
            // the old instance does not see the new one.
            Global.g_Vision = new UCVision();
            // DisplayType 1 shrinks the control, collapses and hides splitContainer1.Panel2, and
            // puts the property panel under the grid split instead; g_Vision is not placed here
            // but is docked by UCVision.SetDock in the Load handler.
            if (Define.DisplayType == 1)
            {
                this.Size = new Size(1064, 859);
                splitContainer2.SplitterDistance = 525;
                Console.WriteLine(splitContainer1.Panel1.Width.ToString());
                splitContainer1.Panel2Collapsed = true;
                splitContainer1.Panel2.Hide();
                ctlEditProperty = new UCEditProperty();
                splitContainer2.Panel2.Controls.Add(ctlEditProperty);
                ctlEditProperty.Dock = DockStyle.Fill;
            }
            else
            {
                // In every other display type the vision view fills the panel beside the grid and
                // the property panel fills the panel beside the image.
                splitContainer2.Panel2.Controls.Add(Global.g_Vision);

                Global.g_Vision.Dock = DockStyle.Fill;

                ctlEditProperty = new UCEditProperty();
                splitContainer1.Panel2.Controls.Add(ctlEditProperty);
                ctlEditProperty.Dock = DockStyle.Fill;
            }

            // The PartName handler for pick data takes its package-database path only when
            // partEditType is 1; setting 2 here makes a part-table lookup the default path.
            Define.partEditType = 2;

            // Subscriptions come after ctlEditProperty is created, because one of them attaches to
            // its OnChangeEvent and the handlers call into all three views.
            ctlImage.OnClickEvent += new UCPCBImgae.OnClickEventHandler(ctlImage_OnClickEvent);
            ctlImage.MouseUpEvent += new UCPCBImgae.MouseUpEventHandler(ctlImage_MouseUpEvent);
            ctlImage.CheckPropertyEvent += new UCPCBImgae.MouseUpEventHandler(ctlImage_CheckPropertyEvent);
            ctlGrid.OnTabClickEvent += new UCGrid.OnClickEventHandler(ctlGrid_OnTabClickEvent);
            ctlGrid.OnGridClickEvent += new UCGrid.OnClickEventHandler(ctlGrid_OnGridClickEvent);
            ctlEditProperty.OnChangeEvent += new UCEditProperty.PropertyChangedEventHandler(ctlEditProperty_OnChangeEvent);
            ctlGrid.OnGridKeyDownEvent += new UCGrid.KeyEventHandler(ctlGrid_OnGridKeyDownEvent);
            ctlGrid.OptClickEvent += new UCGrid.OnClickEventHandler(ctlGrid_OptClickEvent);
            ctlGrid.PlaceDeleteEvent += new UCGrid.PlaceDeleteClickEvent(ctlGrid_PlaceDeleteEvent);
            ctlGrid.PickDeleteEvent += new UCGrid.PickDeleteClickEvent(ctlGrid_PickDeleteEvent);
            ctlGrid.DataViewClickEvent += new UCGrid.OnClickEventHandler(ctlGrid_DataViewClickEvent);
            ctlGrid.ArrayClickEvent += new UCGrid.OnClickEventHandler(ctlGrid_ArrayClickEvent);
            ctlGrid.PlaceAddEvent += new UCGrid.PlaceAddDoubleClickEvent(ctlGrid_PlaceAddEvent);
            ctlGrid.MovePlacePositionEvent += new UCGrid.MovePlacePositionClickEvent(ctlGrid_MovePlacePositionEvent);
            ctlGrid.EditMarkEvent += new UCGrid.EditMarkEventHandler(ctlGrid_EditMarkEvent);

            ctlGrid.OnRotationEvent += new UCGrid.OnClickEventHandler(ctlGrid_OnRotationEvent);
        }

       /// <summary>
       /// Vision docking for DisplayType 1 is deferred to Load, after the constructor has laid out
       /// the split panels.
       /// </summary>
       private void UCPEdit_Load(object sender, EventArgs e)
       {
           if(Define.DisplayType == 1)
           {
               Global.g_Vision.SetDock();
           }
       }

       /// <summary>
       /// Detaches the image, grid and property handlers listed below, then releases the vision
       /// library instances 0 and 1 when the program is not in simulation mode.
       /// </summary>
       ~UCPEdit()
       {
           ctlImage.OnClickEvent -= new UCPCBImgae.OnClickEventHandler(ctlImage_OnClickEvent);
           ctlImage.MouseUpEvent -= new UCPCBImgae.MouseUpEventHandler(ctlImage_MouseUpEvent);
           ctlImage.CheckPropertyEvent -= new UCPCBImgae.MouseUpEventHandler(ctlImage_CheckPropertyEvent);
           ctlGrid.OnTabClickEvent -= new UCGrid.OnClickEventHandler(ctlGrid_OnTabClickEvent);
           ctlGrid.OnGridClickEvent -= new UCGrid.OnClickEventHandler(ctlGrid_OnGridClickEvent);
           ctlEditProperty.OnChangeEvent -= new UCEditProperty.PropertyChangedEventHandler(ctlEditProperty_OnChangeEvent);
           ctlGrid.OnGridKeyDownEvent -= new UCGrid.KeyEventHandler(ctlGrid_OnGridKeyDownEvent);
           ctlGrid.OptClickEvent -= new UCGrid.OnClickEventHandler(ctlGrid_OptClickEvent);
           ctlGrid.PlaceDeleteEvent -= new UCGrid.PlaceDeleteClickEvent(ctlGrid_PlaceDeleteEvent);
           ctlGrid.PickDeleteEvent -= new UCGrid.PickDeleteClickEvent(ctlGrid_PickDeleteEvent);
           ctlGrid.DataViewClickEvent -= new UCGrid.OnClickEventHandler(ctlGrid_DataViewClickEvent);
           ctlGrid.ArrayClickEvent -= new UCGrid.OnClickEventHandler(ctlGrid_ArrayClickEvent);
           ctlGrid.PlaceAddEvent -= new UCGrid.PlaceAddDoubleClickEvent(ctlGrid_PlaceAddEvent);
           ctlGrid.MovePlacePositionEvent -= new UCGrid.MovePlacePositionClickEvent(ctlGrid_MovePlacePositionEvent);

           // In simulation mode the vision library is not released, so the two fnDllRelease calls
           // only run on the real machine.
           if (!Define.bSimul)
           {
               CaldeTorVision.fnDllRelease(0);
               CaldeTorVision.fnDllRelease(1);
           }
       }

        /// <summary>
        /// Only clears the property page; no new page is chosen.
        /// </summary>
        void ctlImage_CheckPropertyEvent(object sender, MouseEventArgs e)
        {
            ctlEditProperty.NullProperty();
        }


	        /// <summary>
	        /// Clearing first means the multi-place page replaces whatever single-item page was
	        /// shown before the mouse was released.
	        /// </summary>
	        void ctlImage_MouseUpEvent(object sender, MouseEventArgs e)
	        {
	            ctlEditProperty.NullProperty();
	            ctlEditProperty.MultiPlaceProperty();
	        }

      
        /// <summary>
        /// Forwards a position chosen in the grid to the image view, which moves the place marker
        /// to X, Y.
        /// </summary>
        void ctlGrid_MovePlacePositionEvent(object sender, EventArgs e, float X, float Y)
        {
            ctlImage.SetPlacePosition(X, Y);
        }
       
        /// <summary>
        /// A double-click in the grid's place table asks the image view to add a place; the grid
        /// event arguments are not used.
        /// </summary>
        void ctlGrid_PlaceAddEvent(object sender, DataGridViewCellEventArgs e)
        {
            ctlImage.AddPlace();
        }

       void ctlGrid_PickDeleteEvent(object sender, EventArgs e)
       {
           ctlImage.SetProgramFeeder();

           // Program Feeder 설정 시 FeedIndex도 update 되므로 ReDraw 진행
           ctlImage.ReDrawComponent();

           // Clears the property page after the feeder and redraw steps, so no stale pick or place
           // values stay on screen.
           ctlEditProperty.NullProperty();
       }

       /// <summary>
       /// Enables or disables the property panel and the grid together; the image view stays as it
       /// is.
       /// </summary>
       public void ChangeControl(bool flag)
       {
           ctlEditProperty.Enabled = flag;
           ctlGrid.Enabled = flag;
       }

       /// <summary>
       /// Switches the grid to its run tab.
       /// </summary>
       public void ChangeTabContol()
       {
           ctlGrid.SelectRunTab();
       }

       /// <summary>
       /// An array action in the grid only needs the image redrawn.
       /// </summary>
       public void ctlGrid_ArrayClickEvent(object sender, EventArgs e)
       {
           ctlImage.DrawRefresh();
       }

       /// <summary>
       /// Fiducials are drawn before the refresh so the new mark positions appear in the same
       /// repaint.
       /// </summary>
       private void ctlGrid_EditMarkEvent()
       {
           ctlImage.DrawFiducial();
           ctlImage.DrawRefresh();
       }

       /// <summary>
       /// Resets the image view's step display by redrawing it.
       /// </summary>
       public void ImageStepInit()
       {
           ctlImage.DrawRefresh();
       }

       /// <summary>
       /// Opens the job-data viewer; after OK, each place's rotation is pushed again into the image
       /// view, then the draw list, grid and image are rebuilt; on any other result nothing is
       /// changed.
       /// </summary>
       void ctlGrid_DataViewClickEvent(object sender, EventArgs e)
       {
           var ViewJob = new ViewJobData();

           if (ViewJob.ShowDialog() == DialogResult.OK)
           {
               //재등록 시 버퍼에 셋팅된 Data를 삭제 시켜준다.
               ctlEditProperty.NullProperty();
               // Only the first PlaceNo entries are live places, so the loop stops there rather
               // than at placeData.Length.
               for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
               {
                   ctlImage.DeviceDataChange(i, "R", Global.g_JobData.placeData[i].Pos.Org.r);
               }
               // DeviceMemory runs after every rotation has been set, so the image view rebuilds
               // its list from the updated values.
               ctlImage.DeviceMemory();
               ctlGrid.RefreshGrid();
               ctlImage.DrawRefresh();
           }

           // The dialog is closed and disposed whatever result it returned.
           ViewJob.Close();
           ViewJob.Dispose();
       }

      

       /// <summary>
       /// Removes the place at index from placeData and from both draw lists, keeping them parallel
       /// and renumbered; index is 0-based and must be valid in all three collections.
       /// </summary>
       void ctlGrid_PlaceDeleteEvent(object sender, EventArgs e, int index)
       {
           // workNo가 존재 하는 Data에서 삭제 시 Array참조 문제가 발생 하므로 수정
           try
           {
               // Working on a copy lets RemoveAt shift later entries down; a blank PlaceData is
               // appended so the array keeps its length.
               List<PlaceData> arPlace = new List<PlaceData>(Global.g_JobData.placeData);
               arPlace.RemoveAt(index);

               // Example: slots A, B, C, spare with PlaceNo 3; deleting index 1 gives A, C, spare,
               // blank and PlaceNo 2.
               PlaceData dummy = new PlaceData();
               arPlace.Add(dummy);

               Global.g_JobData.placeData = arPlace.ToArray();
               Global.g_JobData.options.PlaceNo--;

               // Renumbers Index for the live entries only: in the example above A becomes 0 and C
               // becomes 1.
               for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
               {
                   Global.g_JobData.placeData[i].Index = i;

                   //Step입력 양식 변경으로 인한 Index 재정렬
               }
               arPlace.Clear();

               // The two draw lists must have one entry per place in the same order, so the same
               // index is removed from each.
               Global.g_ArDeviceInfo.RemoveAt(index);
               Global.g_ArDrawDevice.RemoveAt(index);

               // CompDrawInfo.index is renumbered to match the new positions, as placeData Index
               // was above.
               for (int i = 0; i < Global.g_ArDeviceInfo.Count; i++)
               {
                   ((CompDrawInfo)Global.g_ArDeviceInfo[i]).index = i;
               }

               // Product quantities are recounted from the shortened job data.
               ReadCaldetorJob read = new ReadCaldetorJob();
               read.CountProductQty();

               // The property page is cleared before DeviceMemory rebuilds the image, so it no
               // longer shows the deleted place.
               ctlEditProperty.NullProperty();
               ctlImage.DeviceMemory();
           }
           catch (Exception ex)
           {
               // Any exception during the delete is shown as a message box; steps already
               // completed are not undone.
               MessageBox.Show(ex.Message);
           }
       }

       /// <summary>
       /// Passes a new position and rotation for place index straight to the image view.
       /// </summary>
       public void ChangeDevice(int index, float x, float y, float r)
       {
           ctlImage.ChangeDevice(index, x, y, r);
       }

       /// <summary>
       /// index here is 1-based: for index 3 the image gets 3, while the grid row and property page
       /// get 2.
       /// </summary>
       public void SelectCompImage(int index,int blockIndex)
       {
           try
           {
               ctlImage.SelectCompImage(index,blockIndex);
               ctlGrid.PlaceCurrentCell(index-1);
               ctlEditProperty.PlaceProperty(index-1);
           }
           catch(Exception ex)
           {
               // Errors are written to the socket log file instead of being shown to the user.
               CFileLog.SaveLogFile(Define.SocketLogPath, "PIC_UCPEDIT(SelectCompImage)", ex.Message);
           }           
       }

        /// <summary>
        /// MonitorUI에서 MP Feeder의 Select시 PickData에서 셀 포커싱 및 Property설정 데이터와 연동
        /// </summary>
        /// <param name="feedNo"></param>
       public void SelectPickGrid(int feedNo)
       {
           // Linear search for the first pick whose FeederNo equals feedNo.
           int index = 0;
           index = 0;

           // If no pick matches, index ends equal to PickNo; for example with 4 picks and no
           // match, 4 is passed to the grid and the property panel.
           while (index < Global.g_JobData.options.PickNo)
           {
               if (feedNo == Global.g_JobData.pickData[index].FeederNo)
               {
                   break;
               }
               index++;
           }

           ctlGrid.PickCurrentCell(index);
           ctlEditProperty.PickProperty(index);
       }

       /// <summary>
       /// 이벤트 발생 시 출력 제어 이벤트
       /// </summary>
       void ctlImage_OnClickEvent(object sender, MouseEventArgs e, string type, int index)
       {
           // type names the kind of item clicked in the image; the grid always follows the click,
           // but the property page changes only when bMouseRect is false.
           switch (type)
           {
               // RUN and DEVICE both show the place page for index, but RUN moves the grid cursor
               // while DEVICE rebinds the place grid.
               case "RUN" :
                   ctlGrid.PlaceCurrentCell(index);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.PlaceProperty(index);
                   }
                   break;

               case "PCB":
                   ctlGrid.BindPCBData(type);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.PCBProperty();
                   }                   
                   break;

               // Fiducial clicks rebind the PCB grid with the type string and open the fiducial
               // page for the clicked mark.
               case "FID":
                   ctlGrid.BindPCBData(type);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.FiducialProperty(index);
                   }
                   break;

               case "DEVICE":
                   ctlGrid.BindPlaceData(index);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.PlaceProperty(index);                       
                   }                   
                   break;

               case "ORIGIN":
                   ctlGrid.BindPCBData(type);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.OriginProperty();
                   }
                   break;

               case "PICK":
                   ctlGrid.PickCurrentCell(index);
                   if (!ctlImage.bMouseRect)
                   {
                       ctlEditProperty.PickProperty(index);
                   }
                   break;

               // ALL rebinds the three grids at row 0 and leaves the property page untouched; a
               // type not listed here does nothing.
               case "ALL":
                   ctlGrid.BindPCBData("");
                   ctlGrid.BindPickData(0);
                   ctlGrid.BindPlaceData(0);
                   break;

           }

       }

       /// <summary>
       /// Empties all six shared draw lists, then rebuilds the image view from them and clears the
       /// property page.
       /// </summary>
       public void EditInit()
       {
           Global.g_ArDeviceInfo.Clear();
           Global.g_ArDrawDevice.Clear();
           Global.g_ArDrawFiducial.Clear();
           Global.g_ArFiducialInfo.Clear();
           Global.g_ArDeviceArea.Clear();
           Global.g_ArDeviceAreaInfo.Clear();
           ctlImage.DeviceMemory();
           ctlEditProperty.NullProperty();
       }

       /// <summary>
       /// Writes the job for the external optimizer, runs it and, when it succeeds, reloads pick
       /// and place data from its output file; the whole run happens on the calling thread.
       /// </summary>
       void ctlGrid_OptClickEvent(object sender, System.EventArgs e)
       {
           var Check = new DataCheck();

           // dataCheckMode is set before the dialog opens so DataCheck runs in this mode.
           Define.dataCheckMode = 1;
           if (Check.ShowDialog() == DialogResult.OK)
           {
               // Optimzer 설정에 맞는 파일 생성
               ClimberJobWrite write = new ClimberJobWrite();
               // The job file for the optimizer is written before the executable is checked, so it
               // exists even when the optimizer is missing.
               write.ClimberWrite();

               // Optimizer 실행 파일 경로
               string optPath = Main.CaldetorPath + "\\Optimizer\\Optimizer.exe";
               FileInfo fi = new FileInfo(optPath);

               // A missing executable only shows an error; nothing else is changed.
               if (!fi.Exists)
               {
                   Global.MessageOpen("Optimizer 실행 파일이 없습니다.", Define.M_ERROR);
               }
               else
               {
                   ProcessStartInfo psi = new ProcessStartInfo();
                   // Mono reads backslashes in Arguments as escapes: the path goes with the system's separator.
                   psi.Arguments = (Main.CaldetorPath + "\\Clm.clm").Replace('\\', Path.DirectorySeparatorChar);
                   psi.FileName = optPath;

                   Process pr = new Process();
                   pr.StartInfo = psi;
                   pr.Start();
                   // WaitForExit blocks the calling thread until the optimizer ends, so the form
                   // does not respond meanwhile.
                   pr.WaitForExit();
                   // The exit code is read before Dispose; any nonzero code is treated as a
                   // failure.
                   int nRet = pr.ExitCode;
                   pr.Dispose();

                   if (nRet != 0)
                   {
                       Global.MessageOpen(GlobalLocalization.GetString("Opt.Fail"), Define.M_ERROR);
                   }
                   else
                   {
                       // A short pause before checking that the output file exists.
                       Thread.Sleep(100);
                       //opt 가 끝날때까지 기다려
                       if (!System.IO.File.Exists(Main.CaldetorPath + "\\Clm.clm"))
                       {
                           Global.MessageOpen(GlobalLocalization.GetString("Opt.Fail"), Define.M_ERROR);
                       }
                       else
                       {
                           // 20180327. Optimizer 프레임 도는 동안 워킹불가하도록 처리
                           Global.g_MainForm.ShowLoading();

                           // The output file is read into the job data before the two convert
                           // steps, which work from what was read.
                           ClimberJobFile read = new ClimberJobFile();
                           read.OpenFile(Main.CaldetorPath + "\\Clm.clm");

                           //Pick과 Place의 Data를 변환 
                           ClmDataConvert convert = new ClmDataConvert();
                           convert.ConvertOptimizerPickData();
                           convert.ConvertOptimizerPlaceData();
                           //20161123 Clm file Name을 DB의 Part(DevName)에 매칭시켜주는 Logic
                           ReadCaldetorJob ReadCaldetor = new ReadCaldetorJob(); ReadCaldetor.DBMatch();
                           // Graphic Data & Grid에 Data를 Display 시켜준다.
                           if (Global.g_ArDrawFiducial.Count > 0) Define.bNew = false;
                           else Define.bNew = true;

                           // The property page is cleared before the image and grid are rebuilt so
                           // it does not point at replaced data.
                           ctlEditProperty.NullProperty();

                           // ClearImage empties both image and grid, then InitImage draws again
                           // from the converted job data.
                           ClearImage();
                           InitImage();

                           // Feeder assignments are recomputed after the image is rebuilt.
                           SetProgramFeeder();

                           // The output file is deleted once loaded, so the existence check on the
                           // next run only sees fresh output.
                           System.IO.File.Delete(Main.CaldetorPath + "\\Clm.clm");
                           // Marks the job as changed so it must be saved.
                           Define.bSave = true;

                           // 20180327 Optimizer 종료
                           Global.g_MainForm.HideLoading();
                       }
                   }                   
               }
           }

           // The check dialog is closed and disposed whether or not the optimizer ran.
           Check.Close();
           Check.Dispose(); 
       }

       /// <summary>
       /// Any key press in a grid rebinds the pick grid at row PickNo, one past the last live pick.
       /// </summary>
       void ctlGrid_OnGridKeyDownEvent(object sender, KeyEventArgs e)
       {          
               ctlGrid.BindPickData(Global.g_JobData.options.PickNo);          
       }

       /// <summary>
       /// While an area selection is active the tab click is ignored; otherwise the draw list is
       /// rebuilt and the property page cleared.
       /// </summary>
       void ctlGrid_OnTabClickEvent(object sender, EventArgs e)
       {
           if (ctlImage.bMouseRect) 
           {
               return;
           }
           ctlImage.DeviceMemory();
           ctlEditProperty.NullProperty();
       }

       /// <summary>
       /// Dispatches a grid row click by the grid's Name; ignored during an area selection.
       /// </summary>
       void ctlGrid_OnGridClickEvent(object sender, EventArgs e)
       {
           if (ctlImage.bMouseRect) 
           {
               return;
           }

           // sender must be a DataGridView with a current cell, or the cast or the CurrentCell
           // access throws.
           DataGridView dgv = (DataGridView)sender;
           int iRowIndex = dgv.CurrentCell.RowIndex;

           // A click on the last row is ignored.
           if (iRowIndex == dgv.Rows.Count - 1) return;

               // Place rows select the device in the image and open its place page with the same
               // 0-based row index.
               if (dgv.Name == "grdPlace")
               {
                   ctlImage.ClickPlaceTab(iRowIndex);
                   ctlEditProperty.PlaceProperty(iRowIndex);
               }
               // Pick rows only change the property page; the image is left as it is.
               if (dgv.Name == "grdPick")
               {
                   ctlEditProperty.PickProperty(iRowIndex);
               }

               if (dgv.Name == "grdPCB")
               {
                   // PCB grid rows carry a count in column 0 and a category name in column 1; a
                   // count of 0 leaves PCB and Origin rows without action.
                   int Num = Convert.ToInt32(dgv.Rows[iRowIndex].Cells[0].Value);
                   string smallCategory = dgv.Rows[iRowIndex].Cells[1].Value.ToString();
                   if (smallCategory == "PCB")
                   {
                       if (Num > 0)
                       {
                           ctlImage.ClickPCB();
                           ctlEditProperty.PCBProperty();
                       }
                   }
                   else if (smallCategory == "Origin")
                   {
                       if (Num > 0)
                       {
                           ctlImage.ClickOriginTab();
                           ctlEditProperty.OriginProperty();
                       }
                   }
                   else if (smallCategory == "Fiducial")
                   {
                       // Only the first fiducial (index 0) is selected, whichever fiducial row was
                       // clicked; with no fiducials the page is cleared.
                       if (Num > 0)
                       {                           
                           ctlImage.ClickFidTab(0);
                           ctlEditProperty.FiducialProperty(0);
                       }
                       else
                       {
                           ctlEditProperty.NullProperty();
                       }
                   }
                   else if (smallCategory == "Block")
                   {
                       // Block rows have no property page of their own, so the page is cleared.
                       ctlEditProperty.NullProperty();
                   }
               }              
       }

       /// <summary>
       /// Clears the image first and then the grid; callers such as the optimizer handler follow it
       /// with InitImage.
       /// </summary>
       public void ClearImage()
       {
           ctlImage.ClearImage();
           ctlGrid.ClearGrid();
       }

       public void InitImage()
       {
           ctlImage.InitImage();
       }

       /// <summary>
       /// Forwards to the image view's InitSaveImage.
       /// </summary>
       public void InitSaveImage()
       {
           ctlImage.InitSaveImage();
       }

       /// <summary>
       /// Forwards to the image view, which recomputes feeder assignments.
       /// </summary>
       public void SetProgramFeeder()
       {
           ctlImage.SetProgramFeeder();
       }

       /// <summary>
       /// Sets feederUse on every placeData slot, live or spare, whose Name equals partName; any
       /// feederUse other than 1 is stored as 0, then the image is redrawn.
       /// </summary>
       public void SetUseFeeder_Place(int feederUse, string partName)
       {
           for (int i = 0; i < Global.g_JobData.placeData.Length; i++)
           {
               if (Global.g_JobData.placeData[i].Name.Equals(partName))
               {
                   if (feederUse == 1)
                   {
                       Global.g_JobData.placeData[i].feederUse = 1;
                   }
                   else
                   {
                       Global.g_JobData.placeData[i].feederUse = 0;
                   }
               }
           }
           ctlImage.ReDrawComponent();
       }

       /// <summary>
       /// Copies each pick's Use into feederUse of every place with the same part name; when
       /// several picks share a name, the last one in pickData order wins, and nothing is redrawn.
       /// </summary>
       public void CheckUseFeeder()
       {
           for (int i = 0; i < Global.g_JobData.pickData.Length; i++)
           {
               for (int j = 0; j < Global.g_JobData.placeData.Length; j++)
               {
                   if (Global.g_JobData.placeData[j].Name.Equals(Global.g_JobData.pickData[i].Name))
                   {
                       if (Global.g_JobData.pickData[i].Use == 1)
                       {
                           Global.g_JobData.placeData[j].feederUse = 1;
                       }
                       else
                       {
                           Global.g_JobData.placeData[j].feederUse = 0;
                       }
                   }
               }
           }
       }

       /// <summary>
       /// Marks the place that the machine is currently working on, using a step and block number
       /// received over the interrupt protocol.
       /// </summary>
       public void StepDisplay()
       {
           try
           {
                // Element 2 is read as the step number and element 1 as the block number.
                int nStep = Global.g_Interruptprotocol.MCS_RCV_INT[2];
                int nBlk = Global.g_Interruptprotocol.MCS_RCV_INT[1];
                // Block numbers above 20 and steps above 2000 are ignored without a redraw.
                if (nBlk > 20) return;
                if (nStep > 2000) return;

                // With BlkRun 2 every report is drawn as block 1.
                if (Global.g_JobData.pcbData.BlkRun == 2) nBlk = 1;

                // Steps arrive 1-based while placeData Step is 0-based: for step 5 in block 2 the
                // first place with Step 4 is marked at g_ArStepDisp[1, i].
                for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    if (Global.g_JobData.placeData[i].Step == nStep - 1)
                    {
                        // Only the first matching place is marked, because of the break.
                        Global.g_ArStepDisp[nBlk - 1, i] = 1;
                        break;
                    }
                }

                // Any exception in this method, such as a block number of 0 giving index -1, is
                // swallowed and no redraw happens.
                ctlImage.DrawRefresh();
           }
           catch
           {
           }
        }

        /// <summary>
        /// Called after a value changes in the property panel; it picks a branch by the selected
        /// object's type name and then by the changed property's name, writes the value into the
        /// job data and refreshes the views.
        /// </summary>
        public void ctlEditProperty_OnChangeEvent(object obj, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
           PropertyGrid pGrid = (PropertyGrid)obj;
           GridItem item = e.ChangedItem;

            // MapTool처럼 multi선택에 대한 대한 부품 Property Update
            #region Multi Property
            if(pGrid.SelectedObject.GetType().Name == "CMultiComponentProperty")
            {
                // In multi-select mode g_ArDeviceAreaInfo holds the selected place indices; with
                // none selected nothing is written.
                if (Global.g_ArDeviceAreaInfo.Count == 0) return;
                // Value and old_Value are string forms, so all multi-select comparisons are made
                // on text.
                string Value = e.ChangedItem.Value.ToString();
                string old_Value = e.OldValue.ToString();
                CMultiComponentProperty multiProperty = (CMultiComponentProperty)pGrid.SelectedObject;

                // 속성의 이름을 가지고 온다
                String prop_name = item.PropertyDescriptor.Name;
             
                switch(prop_name)
                {
                    // An unchanged value does nothing; an empty entry restores the old nozzle
                    // number on the property object; any other value is applied to every selected
                    // place.
                    case "NozzleNo":
                        Value = e.ChangedItem.Value.ToString();
                        if (Value == old_Value) return;
                        if (Value == "")
                        {
                            //값을 입력하지 않았으면 값을 이전 상태로 돌려줌
                            multiProperty.NozzleNo = Convert.ToInt32(old_Value);
                            return;
                        }
                        else
                        {                           
                            for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count; i++)
                            {
                                Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].NozzleNo = Convert.ToInt32(Value);
                            }
                        }
                        Define.bSave = true;
                        break;
                    // NozzleType is stored as its position in Define.NozzleType; a name that is
                    // not listed is stored as -1.
                    case "NozzleType":
                        if (e.ChangedItem.Value.ToString() == e.OldValue.ToString()) return;
                        for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count; i++)
                        {
                            Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].NozzleType = Array.IndexOf(Define.NozzleType, Value);
                        }
                        Define.bSave = true;
                        break;
                    // Only the text YES, in any case, stores 1; every other value stores 0.
                    case "Use":
                        for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count; i++)
                        {
                            Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Pos.exe = Value.ToUpper().Equals("YES") ? 1 : 0;
                        }
                        Define.bSave = true;
                        break;
                    // Each selected place gets the new name, loses its feeder link (FeedIndex 0)
                    // and is updated in the image.
                    case "PartName":
                        if (Global.g_ArDeviceAreaInfo.Count == 0) return;
                        for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count;i++ )
                        {
                            Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Name = Value;
                            Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].FeedIndex = 0;
                            ctlImage.ChangePlaceData(Convert.ToInt32(Global.g_ArDeviceAreaInfo[i]), Value);
                        }
                        // The grid is bound to the last selected place.
                        ctlGrid.BindPlaceData(Convert.ToInt32(Global.g_ArDeviceAreaInfo[Global.g_ArDeviceAreaInfo.Count-1]));
                        // g_ArDeviceArea is rebuilt from the draw devices at the selected indices
                        // so the selection still refers to the updated components.
                        Global.g_ArDeviceArea.Clear();
                        for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count; i++)
                        {
                            CComponent comp = (CComponent)Global.g_ArDrawDevice[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])];
                            Global.g_ArDeviceArea.Add(comp);
                        }
                        ctlImage.ReDrawComponent();
                        Define.bSave = true;
                        break;
                    // Sets the same rotation on every selected place and rebinds the grid row for
                    // each one before a single redraw.
                    case "Angle":
                        for (int i = 0; i < Global.g_ArDeviceAreaInfo.Count; i++)  {
                            Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Pos.Org.r = Convert.ToSingle(Value);

                            ctlGrid.BindPlaceData(Convert.ToInt32(Global.g_ArDeviceAreaInfo[i]));
                        }                          
                        ctlImage.ReDrawComponent();
                        Define.bSave = true;
                    break; 
                }

               
            }
            #endregion
            #region Place Property
            else if (pGrid.SelectedObject.GetType().Name == "CComponentProperty")
            {
                // CComponentProperty.Index is 1-based, so every write below uses Index - 1 into
                // placeData.
                CComponentProperty compProperty = (CComponentProperty)pGrid.SelectedObject;
                // 속성의 이름을 가지고 온다
                String sName = item.PropertyDescriptor.Name;

                switch (sName)
                {
                    // Step is shown 1-based and stored 0-based; values below 1 restore the old
                    // step and refresh the panel.
                    case "Step":
                        {
                        int stepNo = Convert.ToInt32(e.ChangedItem.Value) - 1;
                        if (stepNo < 0)
                        {
                            compProperty.Step = Convert.ToInt32(e.OldValue);
                            ctlEditProperty.Refresh();
                            return;
                        }

                        // If another live place already has the requested step, the old step is
                        // kept: with old 3, new 5 and another place at stored Step 4, the place
                        // stays at stored 2 and shows 3.
                        for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                        {
                            if ((compProperty.Index - 1) != i)
                            {
                                if (Global.g_JobData.placeData[i].Step == stepNo)
                                {
                                    stepNo = Convert.ToInt32(e.OldValue) - 1;
                                    break;
                                }
                                else
                                {
                                    stepNo = Convert.ToInt32(stepNo);
                                }
                            }
                        }

                        // Both the job data and the panel are set from stepNo, so a rejected step
                        // ends up shown as the old value.
                        Global.g_JobData.placeData[compProperty.Index - 1].Step = stepNo;
                        compProperty.Step = stepNo + 1;
                        Define.bSave = true;
                        }
                        break;
                    
                    // Position changes go through the image view, which updates the drawing,
                    // before the grid row is rebound.
                    case "PositionX":
                        ctlImage.DeviceDataChange(compProperty.Index - 1, "X", e.ChangedItem.Value);
                        ctlGrid.BindPlaceData(compProperty.Index - 1);
                        Define.bSave = true;
                        break;
                    case "PositionY":
                        ctlImage.DeviceDataChange(compProperty.Index - 1, "Y", e.ChangedItem.Value);
                        ctlGrid.BindPlaceData(compProperty.Index - 1);
                        Define.bSave = true;
                        break;
                    case "Angle":
                        ctlImage.DeviceDataChange(compProperty.Index - 1, "R", e.ChangedItem.Value);
                        // The grid receives the angle converted with Convert.ToInt32, while the
                        // image view gets the unconverted value.
                        ctlGrid.ChangeAngle(compProperty.Index - 1, Convert.ToInt32(e.ChangedItem.Value));
                        Define.bSave = true;
                    break;
                    // A place may only point at a feeder that a pick of the same part already
                    // uses; the new value must also fall within the tray or non-tray range.
                    case "FeederNo":
                        {
                            int newId = Convert.ToInt32(e.ChangedItem.Value);
                            int oldId = Convert.ToInt32(e.OldValue);
                            int pickConfigCnt = 0;
                            ArrayList feederNo = new ArrayList();
                            // Collects the nonzero feeder numbers of every live pick whose name
                            // matches this place's part.
                            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                            {
                                if (compProperty.PartName == Global.g_JobData.pickData[i].Name)
                                {
                                    if (Global.g_JobData.pickData[i].FeederNo != 0)
                                    {
                                        feederNo.Add(Global.g_JobData.pickData[i].FeederNo);
                                    }
                                }
                            }

                            // 설정 된 피더가 1개도 없을 경우.
                            if (feederNo.Count == 0)
                            {
                                feederNo.Clear();
                                compProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                pGrid.Refresh();
                                return;
                            }
                            
                            // A matching pick on a tray limits the value to 101..107, a matching
                            // non-tray pick limits it to 0..20; a value outside either range
                            // restores the old one.
                            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                            {
                                if (compProperty.PartName == Global.g_JobData.pickData[i].Name)
                                {
                                    if (Global.g_JobData.pickData[i].TrayUse == true)
                                    {

                                        if (Convert.ToInt32(e.ChangedItem.Value) > 107 || Convert.ToInt32(e.ChangedItem.Value) < 101)
                                        {
                                            compProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                            pGrid.Refresh();
                                            return;
                                        }
                                    }
                                    else if (compProperty.PartName == Global.g_JobData.pickData[i].Name && Global.g_JobData.pickData[i].TrayUse == false)
                                    {
                                        if (Convert.ToInt32(e.ChangedItem.Value) > 20 || Convert.ToInt32(e.ChangedItem.Value) < 0)
                                        {
                                            compProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                            pGrid.Refresh();
                                            return;
                                        }
                                    }
                                }
                            }

                            // Example: the part's picks use feeders 3 and 5; choosing 5 counts a
                            // match and keeps 5, choosing 4 sets the panel back to the old value.
                            for (int i = 0; i < feederNo.Count; i++)
                            {
                                if (Convert.ToInt32(feederNo[i]) == Convert.ToInt32(newId))
                                {
                                    pickConfigCnt++;
                                    compProperty.FeederNo = Convert.ToInt32(newId);
                                    pGrid.Refresh();
                                    break;
                                }
                                else
                                {
                                    compProperty.FeederNo = Convert.ToInt32(oldId);
                                    pGrid.Refresh();
                                }
                            }

                            feederNo.Clear();
                            // FeedIndex changes only on a match; bSave is set below in both cases.
                            if (pickConfigCnt != 0)
                            {
                                Global.g_JobData.placeData[compProperty.Index - 1].FeedIndex = Convert.ToInt32(newId);
                            }

                            Define.bSave = true;
                        }
                        break;
                    case "NozzleNo":
                        Global.g_JobData.placeData[compProperty.Index - 1].NozzleNo = Convert.ToInt32(e.ChangedItem.Value);
                        Define.bSave = true;
                        break;
                    case "NozzleType":
                        Global.g_JobData.placeData[compProperty.Index - 1].NozzleType = Array.IndexOf(Define.NozzleType, e.ChangedItem.Value.ToString());
                        Define.bSave = true;
                        break;
                    case "Use":
                        Global.g_JobData.placeData[compProperty.Index - 1].Pos.exe = e.ChangedItem.Value.ToString().ToUpper().Equals("YES") ? 1 : 0;
                        ctlImage.ReDrawComponent();
                        Define.bSave = true;
                        break;
                    // A new part name resets nozzle number and feeder link, switches the place
                    // back on, then refreshes image, grid and property page for that place.
                    case "PartName":
                        Global.g_JobData.placeData[compProperty.Index - 1].NozzleNo = 0;
                        Global.g_JobData.placeData[compProperty.Index - 1].Name = e.ChangedItem.Value.ToString();
                        Global.g_JobData.placeData[compProperty.Index - 1].FeedIndex = 0;
                        Global.g_JobData.placeData[compProperty.Index - 1].Pos.exe = 1;
                        ctlImage.ChangePlaceData(compProperty.Index - 1, e.ChangedItem.Value.ToString());
                        ctlImage.ReDrawComponent();
                        ctlGrid.BindPlaceData(compProperty.Index - 1);
                        ctlEditProperty.PlaceProperty(compProperty.Index - 1);
                        Define.bSave = true;
                        break;
                    // Block is shown 1-based and stored 0-based; entries below 2 become 1, so 0
                    // shows 1 and stores 0, while 3 stores 2.
                    case "Block":
                        int blockVal = Convert.ToInt32(e.ChangedItem.Value);
                        if (blockVal - 1 < 1)
                        {
                            blockVal = 1;
                        }
                        compProperty.Block = blockVal;
                        Global.g_JobData.placeData[compProperty.Index - 1].Block = blockVal - 1;

                        ctlEditProperty.Refresh();

                        Define.bSave = true;
                        break;
                }

            }
            #endregion
            #region PCB Fiducial Property
            else if (pGrid.SelectedObject.GetType().Name == "CFiducialProperty")
            {
                // Fiducial index is 1-based; every change is passed to the image view as a string
                // together with a field key.
                CFiducialProperty fidProperty = (CFiducialProperty)pGrid.SelectedObject;
                // 속성의 이름을 가지고 온다
                String prop_name = item.PropertyDescriptor.Name;
                switch (prop_name)
                {
                    case "PositionX":
                        ctlImage.FiducialDataChange(fidProperty.Index - 1, "X", e.ChangedItem.Value.ToString());
                        Define.bSave = true;
                        break;
                    case "PositionY":
                        ctlImage.FiducialDataChange(fidProperty.Index - 1, "Y", e.ChangedItem.Value.ToString());
                        Define.bSave = true;
                        break;
                    case "MarkNo":
                        ctlImage.FiducialDataChange(fidProperty.Index - 1, "MARK", e.ChangedItem.Value.ToString());
                        Define.bSave = true;
                        break;
                    case "Index":
                        // The Index property is converted to 0-based before it is passed on, so 2
                        // is sent as "1".
                        ctlImage.FiducialDataChange(fidProperty.Index - 1, "INDEX", (Convert.ToInt32(e.ChangedItem.Value) - 1).ToString());
                        Define.bSave = true;
                        break;
                }
            }
            #endregion
            #region PCB Origin Property
            else if (pGrid.SelectedObject.GetType().Name == "CPCBOriginProperty")
            {
                // 속성의 이름을 가지고 온다
                String prop_name = item.PropertyDescriptor.Name;
                // The origin is stored directly in pcbData; PcbOriginChange runs after the switch
                // whatever property changed.
                switch (prop_name)
                {
                    case "PositionX":
                        Global.g_JobData.pcbData.PCBOrg.x = Convert.ToSingle(e.ChangedItem.Value);

                        Define.bSave = true;
                        break;
                    case "PositionY":
                        Global.g_JobData.pcbData.PCBOrg.y = Convert.ToSingle(e.ChangedItem.Value);

                        Define.bSave = true;
                        break;
                }
                ctlImage.PcbOriginChange();

            }
            #endregion
            #region PCB Property
            else if (pGrid.SelectedObject.GetType().Name == "CPCBProperty")
            {
                // 속성의 이름을 가지고 온다
                String prop_name = item.PropertyDescriptor.Name;
                // Only the two length changes redraw the board outline; height changes are stored
                // without a redraw.
                switch (prop_name)
                {
                    case "ZHeight":
                        Global.g_JobData.pcbData.Height = Convert.ToSingle(e.ChangedItem.Value);
                        Define.bSave = true;
                        break;
                    case "YLength":
                        Global.g_JobData.pcbData.Length = Convert.ToSingle(e.ChangedItem.Value);
                        ctlImage.PcbDataChange(true);
                        Define.bSave = true;
                        break;
                    case "MaxHeight":
                        Global.g_JobData.pcbData.MaxPartHeight = Convert.ToSingle(e.ChangedItem.Value);
                        Define.bSave = true;
                        break;
                    case "XLength":
                        Global.g_JobData.pcbData.Width = Convert.ToSingle(e.ChangedItem.Value);
                        ctlImage.PcbDataChange(true);
                        Define.bSave = true;
                        break;
                }
            }
            #endregion
            #region Pick Property
            else if (pGrid.SelectedObject.GetType().Name == "CPickProperty")
            {
                // Pick pages also use a 1-based Index into pickData.
                CPickProperty pickProperty = (CPickProperty)pGrid.SelectedObject;
                String prop_name = item.PropertyDescriptor.Name;

                switch (prop_name)
                {
                    // Checks the new feeder number against tray and non-tray ranges and against
                    // feeders already taken, then moves linked places to it.
                    case "FeederNo":

                        int FeederNo = Convert.ToInt32(e.ChangedItem.Value);
                        string FeederType = pickProperty.FeederType;

                                // A non-tray pick must stay within 0..20; a tray pick skips this
                                // check and is tested against its own range next.
                                if (FeederNo < 0 || FeederNo > 20)
                                {
                                    if (!pickProperty.Tray)
                                    {
                                        Global.MessageOpen("피더 범위를 벗어났습니다.", Define.M_ERROR);
                                        pickProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                        return;
                                    }
                                }

                                if(pickProperty.Tray)
                                {
                                    // Tray picks accept only 101..106.
                                    if (FeederNo < 101 || FeederNo > 106)
                                    {
                                        Global.MessageOpen("피더 범위를 벗어났습니다.", Define.M_ERROR);
                                        pickProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                        return;
                                    }

                                }
                                
                                    // Feeder 0 skips the conflict check, so several picks can sit
                                    // at 0.
                                    if (FeederNo != 0)
                                    {
                                        // A number is taken if any pick already has it, if a 12,
                                        // 16 or 24 mm pick sits on the number below it, or if this
                                        // pick is 12, 16 or 24 mm and the number above is used;
                                        // the old-value tests let a pick move onto a slot it
                                        // already covers.
                                        for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                                        {
                                            if (Global.g_JobData.pickData[i].FeederNo == FeederNo || (((Global.g_JobData.pickData[i].FeederType.Equals("12mm")) || (Global.g_JobData.pickData[i].FeederType.Equals("16mm")) || (Global.g_JobData.pickData[i].FeederType.Equals("24mm"))) && (Global.g_JobData.pickData[i].FeederNo + 1 == FeederNo) && (Convert.ToInt32(e.OldValue) + 1 != FeederNo)) ||
                                                ((FeederType.Equals("12mm") || FeederType.Equals("16mm") || FeederType.Equals("24mm")) && (Global.g_JobData.pickData[i].FeederNo == FeederNo + 1) && (Convert.ToInt32(e.OldValue) != FeederNo + 1)))
                                            {
                                                Global.MessageOpen("이미 할당 된 피더입니다.", Define.M_ERROR);
                                                pickProperty.FeederNo = Convert.ToInt32(e.OldValue);
                                                return;
                                            }
                                        }
                                    }
                                    
                                    

                                    // Places of the same part that were linked to the old feeder
                                    // follow the pick to the new one.
                                    for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                                    {
                                        Console.WriteLine(Global.g_JobData.placeData[i].Name);
                                        if (pickProperty.PartName == Global.g_JobData.placeData[i].Name && (Convert.ToInt32(e.OldValue) == Global.g_JobData.placeData[i].FeedIndex))
                                        {
                                            Global.g_JobData.placeData[i].FeedIndex = Convert.ToInt32(FeederNo);
                                        }
                                    }

                                    Global.g_JobData.pickData[pickProperty.Index - 1].FeederNo = Convert.ToInt32(FeederNo);
                                    ctlGrid.BindPickData(pickProperty.Index - 1);

                                    // Feeder assignments are recomputed only for numbers in 1..20
                                    // or 101..106, so moving a pick to 0 does not recompute them.
                                    if ((FeederNo >= 1 && FeederNo <= 20) || (FeederNo > 100 && FeederNo < 107))
                                    {
                                        ctlImage.SetProgramFeeder();
                                    }

                        Define.bSave = true;
                        break;
                    case "FeederType":
                        string feederType = e.ChangedItem.Value.ToString();
                        if (feederType.ToString() == "")
                        {
                            pickProperty.FeederType = e.OldValue.ToString();
                            return;
                        }

                        // An empty feeder type, or one not in CaldetorFeederType, restores the old
                        // type. Type stores the position in Define.FeederType, which is a
                        // different list and can give -1.
                        if (Array.IndexOf(Define.CaldetorFeederType, feederType) == -1)
                        {
                            pickProperty.FeederType = e.OldValue.ToString();
                            return;
                        }

                        // FeederType keeps the name while Type keeps its position in
                        // Define.FeederType.
                        Global.g_JobData.pickData[pickProperty.Index - 1].FeederType = feederType;
                        Global.g_JobData.pickData[pickProperty.Index - 1].Type = Array.IndexOf(Define.FeederType, feederType);

                        pickProperty.FeederType = e.ChangedItem.Value.ToString();

                        //인식 유무
                        if (pickProperty.FeederType == "MTF" || pickProperty.FeederType == "TF" || pickProperty.FeederType == "Shuttle")
                        {
                            pickProperty.Tray = true;
                        }
                        else
                        {
                            pickProperty.Tray = false;

                            Global.g_JobData.pickData[pickProperty.Index - 1].TrayUse = false;
                            Global.g_JobData.pickData[pickProperty.Index - 1].TrayName = "";
                        }

                        ctlEditProperty.Refresh();
   
                        // Feeder assignments are recomputed because a change of type can change
                        // the tray state.
                        SetProgramFeeder();

                        Define.bSave = true;

                        break;
                    case "NextFeederNo":
                        Global.g_JobData.pickData[pickProperty.Index - 1].NextFeed = Convert.ToInt32(e.ChangedItem.Value);
                        Define.bSave = true;
                        break;
                    // Speeds arrive as percentages with a % sign, for example "80%" becomes 80,
                    // and are then copied to every other pick of the same package.
                    case "RSpeed":
                        Global.g_JobData.pickData[pickProperty.Index - 1].RSpeed = Convert.ToInt32(e.ChangedItem.Value.ToString().Replace("%", ""));
                        ChangeOtherPick(pickProperty.Index - 1, Global.g_JobData.pickData[pickProperty.Index - 1].PackageName);
                        Define.bSave = true;
                        break;
                    case "XYSpeed":
                        Global.g_JobData.pickData[pickProperty.Index - 1].XYSpeed = Convert.ToInt32(e.ChangedItem.Value.ToString().Replace("%", ""));
                        ChangeOtherPick(pickProperty.Index - 1, Global.g_JobData.pickData[pickProperty.Index - 1].PackageName);
                        Define.bSave = true;
                        break;
                    case "ZSpeed":
                        Global.g_JobData.pickData[pickProperty.Index - 1].ZSpeed = Convert.ToInt32(e.ChangedItem.Value.ToString().Replace("%", ""));
                        ChangeOtherPick(pickProperty.Index - 1, Global.g_JobData.pickData[pickProperty.Index - 1].PackageName);
                        Define.bSave = true;
                        break;
                    case "Delay":
                        Global.g_JobData.pickData[pickProperty.Index - 1].Pick_Delay = Convert.ToInt32(e.ChangedItem.Value);
                        Define.bSave = true;
                        break;
                    // Feeder assignments are recomputed and the new Use value is copied to every
                    // place with this part name.
                    case "Use":
                        Global.g_JobData.pickData[pickProperty.Index - 1].Use = e.ChangedItem.Value.ToString().ToUpper().Equals("YES") ? 1 : 0;
                        SetProgramFeeder();
                        SetUseFeeder_Place(Global.g_JobData.pickData[pickProperty.Index - 1].Use, pickProperty.PartName);
                        Define.bSave = true;
                        break;
                    // Either changes this pick's package from Define.g_PackageArray (partEditType
                    // 1) or looks the new name up in the PART table and adds it there if it is
                    // missing.
                    case "PartName":
                        string oldData = e.OldValue.ToString();
                        string newData = e.ChangedItem.Value.ToString();
                        int filename = Define.partEditType;
                        DataTable packDt;
                        if (filename == 1)
                        {
                            // pick 부품이름 변경 시
                            packDt = new DataTable();

                            // In the package path the part name itself does not change; the old
                            // name is put back before the database update.
                            pickProperty.PartName = oldData;
                            if (!ChangePackageDB(pickProperty.Index - 1, ref packDt))
                            {
                                packDt.Clear();
                                packDt.Dispose();
                                return;
                            }
                            ChangePackage(packDt, pickProperty.Index - 1);

                            ctlGrid.BindPlaceData(0);
                            ctlGrid.BindPickData(pickProperty.Index - 1);
                            ctlEditProperty.PickProperty(pickProperty.Index - 1);
                            packDt.Clear();
                            packDt.Dispose();
                            ctlEditProperty.Refresh();
                            // partEditType is reset to 2 so the next name change takes the
                            // part-table path.
                            Define.partEditType = 2;
                            Define.bSave = true;
                            break;
                        }

                        //PartType Table
                        string sql = "SELECT * FROM [PART] WHERE `Code` = '" + SqlText(newData) + "'";
                       
                        packDt = new DataTable();

                        // An unknown part code asks whether to add it; declining or cancelling the
                        // device editor restores the old name.
                        if (!Global.g_DB.ExistData(sql, Define.partDB))
                        {
                            //AssyDB을 열어서 pick의 부품을 등록시킴.
                            if (Global.MessageOpen(GlobalLocalization.GetString("Part.Add"), Define.M_YESNO))
                            {
                                // Parttype Table에 등록 된 부품이 없으면 선택 한 후 Part 등록
                                DeviceDll.CDevice device = new DeviceDll.CDevice();
                                // 선택 한 부품 정보를 가지고 온다.
                                if (device.OpenEditDevice(Global.g_JobData.pickData[pickProperty.Index - 1].SubGroup, pickProperty.PackageName))
                                {
                                    // 받아온 부품 정보를 변수에 담는다
                                    ArrayList arList = new ArrayList();
                                    // The shared package array is cleared before the device
                                    // editor's result is read.
                                    Define.g_PackageArray.Clear();
                                    arList = device.ReturnValue();
                                    // ReturnValue supplies package code, group and subgroup in
                                    // positions 0, 1 and 2, as InsertPartData reads them.
                                    if (arList.Count != 0)
                                    {
                                        string pkggg = arList[0].ToString();
                                        InsertPartData(pickProperty.Index - 1, arList, ref packDt, newData);
                                        ChangePackage(packDt, pickProperty.Index - 1, newData);


                                        ctlGrid.BindPlaceData(0);
                                        ctlGrid.BindPickData(pickProperty.Index - 1);
                                        ctlEditProperty.PickProperty(pickProperty.Index - 1);
                                        Define.bSave = true;
                                    }
                                    arList.Clear();
                                    device.Dispose();
                                    packDt.Clear();
                                    packDt.Dispose();
                                    return;
                                }
                                else
                                {
                                    pickProperty.PartName = oldData;
                                    ctlEditProperty.Refresh();
                                    return;
                                }
                            }
                            else
                            {
                                pickProperty.PartName = oldData;
                                ctlEditProperty.Refresh();
                                return;
                            }
                        }

                        else
                        {
                            // 부품 변경 및 Grid 재표시
                            DataTable dt = Global.g_DB.SelectPartType(newData);
                            UpdatePartData(newData, dt);
                            ChangePackage(dt, pickProperty.Index - 1, newData);

                            ctlGrid.BindPlaceData(0);
                            ctlGrid.BindPickData(pickProperty.Index - 1);
                            ctlEditProperty.PickProperty(pickProperty.Index - 1);
                            dt.Clear();
                            dt.Dispose();
                        }
                        Define.bSave = true;
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// Copies package data from row 0 of dt into the pick at index and gives it the new part
        /// name; dt must hold at least one row.
        /// </summary>
        private void ChangePackage(DataTable dt, int index, string newPart)
        {
            string pkgType = string.Empty;

            // The package table name is looked up from the row's group and subgroup.
            pkgType = Global.g_DB.SelectPackTable(dt.Rows[0]["GROUP"].ToString(), dt.Rows[0]["SUBGROUP"].ToString());


            PickData pick = Global.g_JobData.pickData[index];
            string name = dt.Rows[0]["CODE"].ToString();
            // The old name is read before pick.Name is overwritten so places of the old part can
            // still be found below.
            string packageName = pick.PackageName;
            string partName = pick.Name;

            pick.Group = dt.Rows[0]["GROUP"].ToString();
            pick.SubGroup = dt.Rows[0]["SUBGROUP"].ToString();
            pick.PackType = pkgType;            
            pick.CompWidth = Convert.ToSingle(dt.Rows[0]["SizeY"]);
            pick.CompHeight = Convert.ToSingle(dt.Rows[0]["SizeZ"]);
            pick.CompLength = Convert.ToSingle(dt.Rows[0]["SizeX"]);
            pick.Name = newPart;
            pick.PackageName = dt.Rows[0]["CODE"].ToString();

            pick.ZSpeed = Convert.ToInt32(dt.Rows[0]["ZSpeed"]);
            pick.XYSpeed = Convert.ToInt32(dt.Rows[0]["XYSpeed"]);
            pick.RSpeed = Convert.ToInt32(dt.Rows[0]["RSpeed"]);
            // DataSetCast supplies a default where the column holds DBNull: AutoTeach true,
            // offsets 0, timings 20.
            pick.AutoTeach = Convert.ToBoolean(DataSetCast(dt.Rows[0]["AutoTeach"], true)); ;
            pick.AutoTeachOffsetX = Convert.ToInt32(DataSetCast(dt.Rows[0]["AutoTeachOffsetX"], 0));
            pick.AutoTeachOffsetY = Convert.ToInt32(DataSetCast(dt.Rows[0]["AutoTeachOffsetY"], 0));
            // The HoleSize default 1.65 goes through Convert.ToInt32, which rounds it to 2.
            pick.HoleSize = Convert.ToInt32(DataSetCast(dt.Rows[0]["HoleSize"], 1.65));

            // A nozzle name not listed in Define.NozzleType gives -1.
            pick.NozzleID = Array.IndexOf(Define.NozzleType, dt.Rows[0]["Nozzle"].ToString());
            pick.Polarity = Convert.ToBoolean(DataSetCast(dt.Rows[0]["Polarity"], false)).Equals(true) ? 1 : 0;

            pick.PickTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["PickTime"], 20));
            pick.PlaceTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["PlaceTime"], 20));
            pick.BlowTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["BlowTime"], 20));

            // The next-feeder link is reset.
            pick.NextFeed = 0;


            // Only if the user confirms are places of the old part linked to this pick's feeder
            // renamed and redrawn with the new package code and size.
            if (Global.MessageOpen(GlobalLocalization.GetString("Part.Edit"), Define.M_YESNO))
            {
                for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    if (partName == Global.g_JobData.placeData[i].Name && Global.g_JobData.placeData[i].FeedIndex == pick.FeederNo)
                    {
                        Global.g_JobData.placeData[i].Name = newPart;
                        ctlImage.ChangePlaceData(i, newPart, dt.Rows[0]["CODE"].ToString(), Convert.ToSingle(dt.Rows[0]["SizeX"]), Convert.ToSingle(dt.Rows[0]["SizeY"]));
                    }
                }
            }
        }

        /// <summary>
        /// Applies row 0 of dt to every live pick with the same name and package as the pick at
        /// index, then redraws every place of that part; names are kept and no confirmation is
        /// asked.
        /// </summary>
        private void ChangePackage(DataTable dt, int index)
        {
            string pkgType = string.Empty;
            pkgType = Global.g_DB.SelectPackTable(dt.Rows[0]["GROUP"].ToString(), dt.Rows[0]["SUBGROUP"].ToString());

            PickData pick = Global.g_JobData.pickData[index];
            string packageName = pick.PackageName;
            // Name and package are read once before the loop, so the pick at index, whose package
            // changes inside the loop, does not affect which others match.
            string partName = pick.Name;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData data = Global.g_JobData.pickData[i];

                if (data.Name == partName && data.PackageName == packageName)
                {
                    data.Group = dt.Rows[0]["GROUP"].ToString();
                    data.SubGroup = dt.Rows[0]["SUBGROUP"].ToString();
                    data.PackType = pkgType;
                    data.CompWidth = Convert.ToSingle(dt.Rows[0]["SizeY"]);
                    data.CompHeight = Convert.ToSingle(dt.Rows[0]["SizeZ"]);
                    data.CompLength = Convert.ToSingle(dt.Rows[0]["SizeX"]);
                    data.PackageName = dt.Rows[0]["CODE"].ToString();

                    data.ZSpeed = Convert.ToInt32(dt.Rows[0]["ZSpeed"]);
                    data.XYSpeed = Convert.ToInt32(dt.Rows[0]["XYSpeed"]);
                    data.RSpeed = Convert.ToInt32(dt.Rows[0]["RSpeed"]);

                    data.AutoTeach = Convert.ToBoolean(DataSetCast(dt.Rows[0]["AutoTeach"], true)); ;
                    data.AutoTeachOffsetX = Convert.ToInt32(DataSetCast(dt.Rows[0]["AutoTeachOffsetX"], 0));
                    data.AutoTeachOffsetY = Convert.ToInt32(DataSetCast(dt.Rows[0]["AutoTeachOffsetY"], 0));
                    data.HoleSize = Convert.ToInt32(DataSetCast(dt.Rows[0]["HoleSize"], 1.65));

                    data.NozzleID = Array.IndexOf(Define.NozzleType, dt.Rows[0]["Nozzle"].ToString());
                    data.Polarity = Convert.ToBoolean(DataSetCast(dt.Rows[0]["Polarity"], false)).Equals(true) ? 1 : 0;

                    data.PickTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["PickTime"], 20));
                    data.PlaceTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["PlaceTime"], 20));
                    data.BlowTime = Convert.ToInt32(DataSetCast(dt.Rows[0]["BlowTime"], 20));

                    data.NextFeed = 0;
                }
            }

            // Places are matched by name only, whatever feeder they are linked to.
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                if (Global.g_JobData.placeData[i].Name == partName)
                {
                    ctlImage.ChangePlaceData(i, partName, dt.Rows[0]["CODE"].ToString(), Convert.ToSingle(dt.Rows[0]["SizeX"]), Convert.ToSingle(dt.Rows[0]["SizeY"]));
                }
            }
        }


        /// <summary>
        /// Copies the three speed values of the pick at index to every other live pick whose
        /// PackageName equals pkgName.
        /// </summary>
        private void ChangeOtherPick(int index, string pkgName)
        {
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (i != index && Global.g_JobData.pickData[i].PackageName.Equals(pkgName))
                {
                    Global.g_JobData.pickData[i].XYSpeed = Global.g_JobData.pickData[index].XYSpeed;
                    Global.g_JobData.pickData[i].RSpeed = Global.g_JobData.pickData[index].RSpeed;
                    Global.g_JobData.pickData[i].ZSpeed = Global.g_JobData.pickData[index].ZSpeed;
                }
            }
        }

        /// <summary>
        /// Returns def only when value is DBNull; any other value, null included, is returned as it
        /// is.
        /// </summary>
        private object DataSetCast(object value, object def)
        {
            if (value == System.DBNull.Value)
            {
                return def;
            }
            return value;
        }

        /// <summary>
        /// Returns an empty string for null and doubles each single quote, so O'Ring becomes
        /// O''Ring.
        /// </summary>
        private string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the package row named in g_PackageArray (code, group, subgroup in positions 0 to
        /// 2) into packDt, then points the PART row of this pick's name at that package.
        /// </summary>
        private bool ChangePackageDB(int index, ref DataTable packDt)
        {
            string pkg = Define.g_PackageArray[0].ToString(); ;
            string group = Define.g_PackageArray[1].ToString();
            string subGroup = Define.g_PackageArray[2].ToString();
            string pkgTable = Global.g_DB.SelectPackTable(group, subGroup);

            // Pick Data Index
            PickData data = Global.g_JobData.pickData[index];

            string sql = "SELECT * FROM [" + pkgTable + "] WHERE `CODE` = '" + SqlText(pkg) + "'";
            
            // False is returned when the package read fails, and the PART update is then skipped.
            if (!Global.g_DB.ExecuteReader(sql, Define.packageDB, ref packDt))
            {
                return false;
            }

            // partType Update
            sql = "UPDATE [PART] SET `PkgCode` = '" + SqlText(pkg) + "', `PkgType` = '" + SqlText(pkgTable) + "' WHERE `Code` = '" + SqlText(data.Name) + "'";

            if (!Global.g_DB.ExecuteNonQeury(sql, Define.partDB))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a PART row for partName using this pick's feeder type, reel type and pitch, then
        /// reads the package row into packDt; returns true whatever the two database calls report.
        /// </summary>
        private bool InsertPartData(int index, ArrayList arList,ref DataTable packDt, string partName)
        {
            string pkg = arList[0].ToString();
            string group = arList[1].ToString();
            string subGroup = arList[2].ToString();
            string pkgTable = string.Empty;

            PickData data = Global.g_JobData.pickData[index];
            string fType = data.FeederType;
            // Pitch and reel type are stored in the pick as indices into the Define lookup arrays
            // and written to the table as their names.
            string fIndex = Define.FDPitch[data.FNormal.Pitch];
            string rType = Define.ReelType[data.ReelType];

            
            pkgTable = Global.g_DB.SelectPackTable(group, subGroup);

            string sql = "INSERT INTO [PART] (`Code`, `PkgCode`, `PkgType`, `Feeder`, `Reel`, `FeederIndexPitch`) ";
            sql += "VALUES ('"
                + SqlText(partName) + "',"
                + "'" + SqlText(pkg) + "',"
                + "'" + SqlText(pkgTable) + "',"
                + "'" + SqlText(fType) + "',"
                + "'" + SqlText(rType) + "',"
                + "'" + SqlText(fIndex) + "')";

            Global.g_DB.ExecuteNonQeury(sql, Define.partDB);

            sql = "SELECT * FROM [" + pkgTable + "] WHERE `CODE` = '" + SqlText(pkg) + "'";
            Global.g_DB.ExecuteReader(sql, Define.packageDB, ref packDt);

            return true;
        }

        /// <summary>
        /// Points the PART row of partName at the package given in row 0 of dt; returns false when
        /// the update call fails.
        /// </summary>
        private bool UpdatePartData(string partName, DataTable dt)
        {
            string pkg = dt.Rows[0]["CODE"].ToString();
            string group = dt.Rows[0]["GROUP"].ToString();
            string subGroup = dt.Rows[0]["SUBGROUP"].ToString();
            string pkgTable = Global.g_DB.SelectPackTable(group, subGroup);

            string sql = "UPDATE [PART] SET `PkgCode` = '" + SqlText(pkg) + "', `PkgType` = '" + SqlText(pkgTable) + "' WHERE `Code` = '" + SqlText(partName) + "'";

            if (!Global.g_DB.ExecuteNonQeury(sql, Define.partDB))
            {
                return false;
            }
            return true;
        }

        # region show, hide docking

        /// <summary>
        /// 도킹한 Vision panel을 제개체에 add
        /// </summary>
        public void DockVision()
        {
            // Clearing first keeps the vision view from being added next to controls already in
            // the panel.
            DockVisionClear();
            splitContainer2.Panel2.Controls.Add(Global.g_Vision);
            Global.g_Vision.Dock = DockStyle.Fill;
        }

        public void DockVisionClear()
        {
            // With DisplayType 1 this panel holds the property panel, so it is not cleared.
            if (Define.DisplayType != 1)
            {
                splitContainer2.Panel2.Controls.Clear();
            }
        }
        #endregion

        #region Grid Print
        public void PrintData(string msg)
        {
            // An empty job file name stops printing with an error message.
            if (Define.JobFileName == string.Empty)
            {
                Global.MessageOpen("작업 파일이 없습니다.", Define.M_ERROR);
                return;
            }

            // Yes prints the pick grid, No the place grid, and Cancel prints nothing.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Yes를 선택하면 Pick Data, No를 선택하면 Place Data를 출력합니다",
                                                                                            "Print Data 선택",
                                                                                            MessageBoxButtons.YesNoCancel);

            if (result == DialogResult.Yes)
            {
                ctlGrid.Print(true);
            }
            else if(result == DialogResult.No)
            {
                ctlGrid.Print(false);
            }
        }
        #endregion

        #region PCB Rotate
        /// <summary>
        /// Rotates the board by a quarter turn when the grid asks for it.
        /// </summary>
        public void ctlGrid_OnRotationEvent(object sender, System.EventArgs e)
        {
            RotatePCB();
        }

        /// <summary>
        /// Turns the board, its fiducials and all devices by 90 degrees: sizes are swapped, the
        /// origin is moved by quadrant, and each point (x, y) becomes (-y, x).
        /// </summary>
        private void RotatePCB()
        {
            int Position = Global.g_JobData.pcbData.angle;
            float val_1, val_2, val_3;

            // The rotation step used for every device.
            float angle = 90.0f;

            CComponent compInfo;
            PointF tmp = default(PointF);

            //PCB PCB Origin이 Bottom-Right기준 이기 때문에 방향에 따른 각도 조정 하도록 변경함
            //자동회전 틀어진 경우 대비, PCBOrigin와 PCB사이즈에 기반해서 4분면에 PCB가 있는지 확인
            float x = Global.g_JobData.pcbData.Width / 2.0f * -1.0f;
            // The origin is compared with (-Width/2, Length/2) to choose which of four corner
            // cases applies; the stored angle read above is replaced by this result.
            float y = Global.g_JobData.pcbData.Length / 2.0f;
            float pcbX = Global.g_JobData.pcbData.PCBOrg.x;
            float pcbY = Global.g_JobData.pcbData.PCBOrg.y;

            // Example: Width 100, Length 60, origin (-120, 10) gives reference (-50, 30), so
            // Position 0.
            if (pcbX < x && pcbY <= y)
            {
                Position = 0;
            }
            else if (pcbX > x && pcbY <= y)
            {
                Position = 1;
            }
            else if (pcbX > x && pcbY > y)
            {
                Position = 2;
            }
            else if (pcbX < x && pcbY > y)
            {
                Position = 3;
            }
            else
                Position = 0;

            if (Position == 0)
            {
                // In the example: val_1 = -20 and val_2 = 10, Width and Length become 60 and 100,
                // and the origin becomes (-10, -20).
                val_1 = Global.g_JobData.pcbData.PCBOrg.x + Global.g_JobData.pcbData.Width;
                val_2 = Global.g_JobData.pcbData.PCBOrg.y;
                val_3 = Global.g_JobData.pcbData.Width;

                // Each case swaps Width and Length before computing the new origin, so the new
                // Width and Length used below are already swapped.
                Global.g_JobData.pcbData.Width = Global.g_JobData.pcbData.Length;
                Global.g_JobData.pcbData.Length = val_3;

                Global.g_JobData.pcbData.PCBOrg.y = val_1;
                Global.g_JobData.pcbData.PCBOrg.x = val_2 * -1;
            }
            else if (Position == 1)
            {
                val_1 = Global.g_JobData.pcbData.PCBOrg.x;
                val_2 = Global.g_JobData.pcbData.PCBOrg.y;
                val_3 = Global.g_JobData.pcbData.Width;

                Global.g_JobData.pcbData.Width = Global.g_JobData.pcbData.Length;
                Global.g_JobData.pcbData.Length = val_3;

                Global.g_JobData.pcbData.PCBOrg.x = val_2 * -1;
                Global.g_JobData.pcbData.PCBOrg.y = Global.g_JobData.pcbData.Length + val_1;
            }
            else if (Position == 2)
            {
                val_1 = Global.g_JobData.pcbData.PCBOrg.x;
                val_2 = Global.g_JobData.pcbData.Length - Global.g_JobData.pcbData.PCBOrg.y;
                val_3 = Global.g_JobData.pcbData.Width;

                Global.g_JobData.pcbData.Width = Global.g_JobData.pcbData.Length;
                Global.g_JobData.pcbData.Length = val_3;

                Global.g_JobData.pcbData.PCBOrg.x = (Global.g_JobData.pcbData.Width * -1) + val_2;
                Global.g_JobData.pcbData.PCBOrg.y = Global.g_JobData.pcbData.Length + val_1;
            }
            else if (Position == 3)
            {
                val_1 = Global.g_JobData.pcbData.Width + Global.g_JobData.pcbData.PCBOrg.x;
                val_2 = Global.g_JobData.pcbData.Length - Global.g_JobData.pcbData.PCBOrg.y;
                val_3 = Global.g_JobData.pcbData.Width;

                Global.g_JobData.pcbData.Width = Global.g_JobData.pcbData.Length;
                Global.g_JobData.pcbData.Length = val_3;

                Global.g_JobData.pcbData.PCBOrg.x = (Global.g_JobData.pcbData.Width * -1) + val_2;
                Global.g_JobData.pcbData.PCBOrg.y = val_1;
            }

            //Mark
            for (int i = 0; i < Global.g_ArFiducialInfo.Count; i++)   
            {
                // Fiducial info and pcbData.MarkInfo are paired by index, so MarkInfo needs at
                // least as many entries as g_ArFiducialInfo.
                FiducialDrawInfo draw = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                // Turns the mark offset, for example (10, 4) becomes (-4, 10).
                val_3 = draw.PosY;
                draw.PosY = draw.PosX;
                draw.PosX = val_3 * -1;

                Global.g_JobData.pcbData.MarkInfo[i].offset.x = draw.PosX;
                Global.g_JobData.pcbData.MarkInfo[i].offset.y = draw.PosY;
            }

            // Device
            for (int i = 0; i < Global.g_ArDeviceInfo.Count; i++)
            {
                // g_ArDeviceInfo, g_ArDrawDevice and placeData are paired by the same index i.
                CompDrawInfo drawInfo = (CompDrawInfo)Global.g_ArDeviceInfo[i];

                compInfo = (CComponent)Global.g_ArDrawDevice[i];

                // PlaceData에 Angle 적용
                compInfo.Angle = compInfo.Angle + (-angle);
                drawInfo.compAngle = drawInfo.compAngle + (float)angle;

                // Stored rotation wraps through % 360: 300 becomes 30, while -100 becomes -10
                // because % keeps the sign.
                Global.g_JobData.placeData[i].Pos.Org.r = (Global.g_JobData.placeData[i].Pos.Org.r + (float)angle) % 360.0f;

                // The real center is turned the same way as the marks, then TransPoint updates the
                // component from it.
                tmp.Y = compInfo.RealCenterPoint.X;
                tmp.X = compInfo.RealCenterPoint.Y * -1;

                compInfo.RealCenterPoint = tmp;
                compInfo.TransPoint();

                val_3 = drawInfo.compPosY;
                drawInfo.compPosY = drawInfo.compPosX;
                drawInfo.compPosX = val_3 * -1;

                // The turned draw position is written back as the place's stored position.
                Global.g_JobData.placeData[i].Pos.Org.x = drawInfo.compPosX;
                Global.g_JobData.placeData[i].Pos.Org.y = drawInfo.compPosY;
            }

            Define.bSave = true;
            // Marks the job as changed, then redraws the board with its new size.
            ctlImage.PcbDataChange(true);
        }
       #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-held container, disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Grid created in InitializeComponent and docked into splitContainer2.Panel1.
        /// </summary>
        private UCGrid ctlGrid;

        /// <summary>
        /// Disposes the designer components when disposing, then lets the base class release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// splitMain stacks splitContainer1 above splitContainer2; the constructor then fills their
        /// free panels according to the display type.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ctlGrid = new UCGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitContainer2);
            this.splitMain.Size = new System.Drawing.Size(1264, 859);
            this.splitMain.SplitterDistance = 555;
            this.splitMain.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1264, 555);
            this.splitContainer1.SplitterDistance = 1013;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.ctlGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Size = new System.Drawing.Size(1264, 300);
            this.splitContainer2.SplitterDistance = 522;
            this.splitContainer2.TabIndex = 0;
            // 
            // ctlGrid
            // 
            this.ctlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlGrid.Name = "ctlGrid";
            this.ctlGrid.Size = new System.Drawing.Size(522, 300);
            this.ctlGrid.TabIndex = 0;
            // 
            // UCPEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitMain);
            this.DoubleBuffered = true;
            this.Name = "UCPEdit";
            this.Size = new System.Drawing.Size(1264, 859);
            this.Load += new System.EventHandler(this.UCPEdit_Load);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
