/*
 * Runs the optimization pass for the form that owns it. It picks a feeder lane for each component,
 * orders placements by nozzle and camera distance, and fills the anchor holes with nozzle types,
 * writing results back into Global.g_ClmJobData. OptSolution runs the stages in order.
 * PickSolution tries orderings of g_PlaceDistanceSort until SupplyFeederSolution fits every part
 * into free lanes, and PickSwap then reorders components by lane. PlaceSolution groups placements
 * by nozzle and PlaceSwap reorders arLocation to match. NozzleSolution assigns the types in
 * g_OptNozzle to anchors, and progress is shown through the form while the loops run on the
 * calling thread.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Optimizer
{
    class COptimizer
    {
        /// <summary>
        /// Feeder numbers already taken. Only the first feedLenght entries matter: the unusable
        /// slots come first, then each assigned part's lanes.
        /// </summary>
        private int[] feedSlot = new int[20];
        private int feedLenght;
        /// <summary>
        /// Set once an ordering fits every part; Permutation stops searching as soon as it is true.
        /// </summary>
        private bool bPickFeder;
        /// <summary>
        /// Progress counter shared by the stages; each stage resets it before it starts counting.
        /// </summary>
        private int loopCount = 1;
        private frmOpt m_Main = null;
        /// <summary>
        /// Number of orderings Permutation can visit, n! for n entries, used as the progress
        /// denominator.
        /// </summary>
        private long permCount;

        public COptimizer(frmOpt main)
        {
            m_Main = main;
        }

        /// <summary>
        /// Solution 실행
        /// </summary>
        /// <returns></returns>
        public bool OptSolution()
        {
            // Outputs are emptied and every opt flag is cleared so a repeated run starts over;
            // PlaceSolution relies on opt being false to emit each part exactly once.
            FeederInit();
            Global.g_OptimizerPlaceData.Clear();
            Global.g_OptimizerPickData.Clear();

            //옵티마이징 시작시 일반 part의 경우
            for(int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
                Global.g_PickSizeSort[i].opt = false;

            //옵티마이징 시작시 tray part 의 경우
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
                Global.g_TrayPickSizeSort[i].opt = false;

            // 9999 marks an anchor in use but not yet given a nozzle. Unused anchors are then set
            // to 0, which NozzleSolution skips. If there are fewer nozzles than used anchors, the
            // rest keep 9999.
            for (int i = 0; i < 6; i++)
                Global.g_AncHole[i] = 9999;

            //Set to 0 if anchor does not exist.
            for (int i = 0; i < 6; i++)
            {
                //Anchor 가 없을 시 0 으로 세팅함
                if (Global.g_UseAnc[i] == 0)
                    Global.g_AncHole[i] = 0;
            }

            //Pick Solution
            if (!PickSolution())
                return false;

            //Place Solution
            PlaceSolution();

            //Nozzle Solution 10(Pick)
            NozzleSolution();

            //Tray Part Data Merge
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                // Tray components are appended to arComp only after every stage has run, because
                // the stages index arComp and arTrayComp as separate lists; after this, arComp
                // holds both kinds.
                ClmComponent clmData = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                Global.g_ClmJobData.arComp.Add(clmData);
            }
            return true;
        }

        /// <summary>
        /// Nozzle 배치 솔루션
        /// </summary>
        private void NozzleSolution()
        {
            //test
            loopCount = 0;
            // j walks the ascending g_OptNozzle, so nozzle types go to used anchors in hole order,
            // and the loop ends once every nozzle is placed. Example: used anchors 0, 2, 3, 4 and
            // nozzles 2, 5 give holes 0 and 2 the types 2 and 5, leave hole 1 at 0, and leave
            // holes 3 and 4 at 9999.
            int j = 0;

            //Anchor 순서대로 Nozzle 을 배치함
            for (int i = 0; i < 6; i++)
            {
                if (j == Global.g_OptNozzle.Count)
                    break;

                if (Global.g_AncHole[i] != 0)
                {
                    Global.g_AncHole[i] = Convert.ToInt32(Global.g_OptNozzle[j]);
                    j++;

                    //test
                    loopCount++;
                    // DoEvents before and after the update lets the form process pending messages
                    // and repaint the progress while this work runs on its thread.
                    System.Windows.Forms.Application.DoEvents();
                    // Progress here counts out of the six anchors.
                    Display(loopCount * 100 / 6, "Nozzle Solution ");
                    System.Windows.Forms.Application.DoEvents();

                }
            }

            //test
            for (int i = 0; i < 6; i++)
                Console.WriteLine("Nozzle = " + Global.g_AncHole[i].ToString());

            Display(100, "Nozzle Solution ");
        }

        /// <summary>
        /// 실장 좌표 솔루션 알고리즘
        /// </summary>
        private void PlaceSolution()
        {
            //test
            loopCount = 0;
            // Progress denominator n² + m². Each of the n normal outer entries scans at most n
            // entries, and likewise for the m tray entries, so the counter stays within this
            // total.
            long factorialCount = Global.g_ClmJobData.arComp.Count * Global.g_ClmJobData.arComp.Count + Global.g_ClmJobData.arTrayComp.Count * Global.g_ClmJobData.arTrayComp.Count;
            
            //일반 Part
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                // Entries are taken in g_PickSizeSort order. The first unprocessed entry opens a
                // nozzle group and its placements go out, then every other unprocessed entry with
                // the same nozzle follows. Example: parts 1 to 4 with nozzles A, B, A, B yield
                // placements for parts 1 and 3, then 2 and 4.
                PickHeightData clmPickNozzle = (PickHeightData)Global.g_PickSizeSort[i];

                if (clmPickNozzle.opt == false)
                {
                    // Marked before emitting so that the inner scan, which starts at 0, skips this
                    // entry instead of emitting it twice.
                    clmPickNozzle.opt = true;

                    OptPlaceData(clmPickNozzle.partName);

                    for (int j = 0; j < Global.g_ClmJobData.arComp.Count; j++)
                    {
                        PickHeightData clmPNozzle = (PickHeightData)Global.g_PickSizeSort[j];

                        if (clmPNozzle.opt == false)
                        {

                            if (clmPickNozzle.nozzle == clmPNozzle.nozzle)
                            {
                                clmPNozzle.opt = true;
                                OptPlaceData(clmPNozzle.partName);
                            }

                            //test
                            loopCount++;
                            System.Windows.Forms.Application.DoEvents();
                            Display((int)(loopCount * 100 / factorialCount), "Placae Solution ");
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }

            //Tray 부품
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                // Same grouping over g_TrayPickSizeSort; tray placements are appended after all
                // the normal ones.
                PickHeightData clmPNozzle = (PickHeightData)Global.g_TrayPickSizeSort[i];

                if (clmPNozzle.opt == false)
                {
                    clmPNozzle.opt = true;

                    OptTrayPlaceData(clmPNozzle.partName);
                    for (int j = 0; j < Global.g_ClmJobData.arTrayComp.Count; j++)
                    {
                        PickHeightData clmPickNozzle = (PickHeightData)Global.g_TrayPickSizeSort[j];

                        if (clmPickNozzle.opt == false)
                        {

                            if (clmPNozzle.nozzle == clmPickNozzle.nozzle)
                            {
                                clmPickNozzle.opt = true;

                                OptTrayPlaceData(clmPickNozzle.partName);
                            }

                            //test
                            loopCount++;
                            System.Windows.Forms.Application.DoEvents();
                            Display((int)(loopCount * 100 / factorialCount), "Placae Solution ");
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }            

            //PlaceSolution 실행 후 Feeder 할당
            PlaceSwap();

            //test
            Display(100, "Placae Solution ");
        }

        /// <summary>
        /// Tray part 실장 좌표 정보 Solution
        /// </summary>
        /// <param name="partName"></param>
        private void OptTrayPlaceData(string partName)
        {
            // Scans g_TrayPlaceLocSort in its distance order, so a part's placements are added
            // nearest to the camera first. The bound is the tray location count, so the sorted
            // list must have been built from the current arTrayLocation.
            for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
            {
                LocationDistance locDistance = (LocationDistance)Global.g_TrayPlaceLocSort[i];
                if (partName == locDistance.partName)
                {
                    Global.g_OptimizerPlaceData.Add(new OptPlace(locDistance.partName, locDistance.location, locDistance.locID));
                }
            }
        }

        /// <summary>
        /// 일반 part 실장 좌표 정보 Solution 
        /// </summary>
        /// <param name="partName"></param>
        private void OptPlaceData(string partName)
        {
            // Normal-part counterpart over g_PlaceLocSort, which must have been built from the
            // current arLocation.
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                LocationDistance locDistance = (LocationDistance)Global.g_PlaceLocSort[i];
                if (partName == locDistance.partName)
                {
                    Global.g_OptimizerPlaceData.Add(new OptPlace(locDistance.partName, locDistance.location, locDistance.locID));
                }
            }
        }

        /// <summary>
        /// PlaceSolution 실행 후 정렬
        /// </summary>
        private void PlaceSwap()
        {
            // Maps each OptPlace back to its ClmLocation in solved order. SearchPlace also
            // searches arTrayLocation, so after the rebuild arLocation can hold tray placements as
            // well.
            ArrayList clmArLocation = new ArrayList();

            for (int i = 0; i < Global.g_OptimizerPlaceData.Count; i++)
            {
                OptPlace optData = (OptPlace)Global.g_OptimizerPlaceData[i];
                ClmLocation clmLoc = SearchPlace(optData);
                clmArLocation.Add(clmLoc);
            }

            // A placement whose part is in no component list gets no place data: it is kept after
            // the solved ones (the writer gives it feeder and hole 0) instead of being dropped.
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                if (!clmArLocation.Contains(Global.g_ClmJobData.arLocation[i]))
                    clmArLocation.Add(Global.g_ClmJobData.arLocation[i]);
            }

            // The same ArrayList object is cleared and refilled, so anything holding it sees the
            // new order.
            Global.g_ClmJobData.arLocation.Clear();
            for (int i = 0; i < clmArLocation.Count; i++)
            {
                ClmLocation clmLoc = (ClmLocation)clmArLocation[i];
                Global.g_ClmJobData.arLocation.Add(clmLoc);
            }
            clmArLocation.Clear();

            //test
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                Console.WriteLine(((ClmLocation)Global.g_ClmJobData.arLocation[i]).locName);
            }
        }

        /// <summary>
        /// 실장 좌표 정보 서치
        /// </summary>
        /// <param name="place"></param>
        /// <returns></returns>
        private ClmLocation SearchPlace(OptPlace place)
        {
            //Bool
            bool bPlace = false;

            //Clm
            ClmLocation clmLoc = new ClmLocation();

            //Place
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                // A match needs exact float equality of x and y plus equal part and location
                // names. This holds because LocationDistance copied pos unchanged from these same
                // objects.
                clmLoc = (ClmLocation)Global.g_ClmJobData.arLocation[i];

                if (clmLoc.pos.x == place.location.X)
                {
                    if (clmLoc.pos.y == place.location.Y && clmLoc.partName == place.partName && clmLoc.locName == place.locID)
                    {
                        bPlace = true;
                        break;
                    }
                }
                
            }

            //Place
            if (bPlace == false)
            {
                // Reached only when no normal placement matched; tray placements are checked the
                // same way.
                for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
                {
                    clmLoc = (ClmLocation)Global.g_ClmJobData.arTrayLocation[i];

                    if (clmLoc.pos.x == place.location.X)
                    {
                        if (clmLoc.pos.y == place.location.Y && clmLoc.partName == place.partName && clmLoc.locName == place.locID)
                        {
                            break;
                        }
                    }
                }
            }
            return clmLoc;
        }

        /// <summary>
        /// Moves the form's progress bar to the percentage and shows text such as "Feeder Solution
        /// 42%".
        /// </summary>
        private void Display(int percent, string display)
        {
            m_Main.ProgressBarValue(percent);
            m_Main.SetText(display + percent + "%");
        }

        /// <summary>
        /// 팩토리얼 경우의 수 카운트
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private long GetFactorialCount(int number)
        {
            // Recursive n!: 3 gives 3·2·1 = 6, and 0 gives 1.
            if (number == 0) return 1;

            return number * GetFactorialCount(number - 1);

        }

        /// <summary>
        /// PickSolution 경우의 수
        /// </summary>
        /// <param name="list"></param>
        /// <param name="k"></param>
        private void Permutation(List<PickCountData> list, int k)
        {
            // Backtracking over orderings of g_PlaceDistanceSort. Positions below k are fixed,
            // each later entry is swapped into k in turn, and the rest is permuted. At the last
            // position a full ordering exists and SupplyFeederSolution tries it, so 3 entries mean
            // up to 6 trials.
            if (k == Global.g_PlaceDistanceSort.Count - 1)
            {
                if (SupplyFeederSolution() == true)
                    bPickFeder = true;

                //test
                loopCount++;
                // Percentage of the n! orderings tried so far.
                int percent = (int)(loopCount * 100 / permCount);
                System.Windows.Forms.Application.DoEvents();
                Display(percent, "Feeder Solution ");
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            for (int i = k; i < Global.g_PlaceDistanceSort.Count; i++)
            {
                PickCountData temp = list[k];
                list[k] = list[i];
                list[i] = temp;

                Permutation(list, k + 1);

                // On success the loop stops before swapping back. The list keeps the winning
                // order, and g_OptimizerPickData keeps the assignment from that last trial.
                if (bPickFeder)
                    break;

                temp = list[k];
                list[k] = list[i];
                list[i] = temp;
            }
        }

        /// <summary>
        /// Pick Solution
        /// </summary>
        /// <returns></returns>
        private bool PickSolution()
        {
            // Reset so that Permutation's early stop reacts only to a success in this run.
            bPickFeder = false;

            if (Global.g_ClmJobData.arComp.Count != 0)
            {
                permCount = GetFactorialCount(Global.g_PlaceDistanceSort.Count);
                loopCount = 0;

                Permutation(Global.g_PlaceDistanceSort, 0);

                // No ordering fitted after every trial ran, so the user is told and OptSolution
                // stops before the place and nozzle stages.
                if (bPickFeder == false)
                {
                    System.Windows.Forms.MessageBox.Show("Feeder Assignment Error");
                    return false;
                }
            }

            //Tray 부품 공급
            TrayPickSolution();

            // Sorting by lane number lets PickSwap rebuild the component lists in ascending lane
            // order.
            Global.g_OptimizerPickData.Sort(delegate(OptFeeder AList, OptFeeder BList)
            { return AList.feederNo.CompareTo(BList.feederNo); });
            
            //보드데이터를 정렬함
			PickSwap();

            //test
            Display(100, "Feeder Solution ");
               
            return true;
        }

        /// <summary>
        /// Tray part Pick Solution
        /// </summary>
        /// <returns></returns>
        private bool TrayPickSolution()
        {
            // Tray parts need no search: the i-th entry of g_TrayPlaceDistanceSort gets the lane
            // of the i-th entry of g_TrayFeederSlotDistance, so both lists need at least
            // arTrayComp.Count entries.
            if (Global.g_ClmJobData.arTrayComp.Count == 0)
                return true;

            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                PickCountData countData = Global.g_TrayPlaceDistanceSort[i];
                FeederDistance feederDist = Global.g_TrayFeederSlotDistance[i];

                Global.g_OptimizerPickData.Add(new OptFeeder(feederDist.feederNo, countData.partName));
            }
            return true;
        }

        /// <summary>
        /// 액션피더 초기화
        /// </summary>
        private void FeederInit()
        {
            // All 20 slots are cleared and the unusable feeder numbers copied in; feedLenght
            // points past them, so new lanes are appended after.
            for (int i = 0; i < 20; i++)
                this.feedSlot[i] = 0;

            for (int i = 0; i < Global.g_UnUseFeederSlot.Count; i++)
                this.feedSlot[i] = Convert.ToInt32(Global.g_UnUseFeederSlot[i]);

            //부품 갯수만큼 슬롯을 점령함.
            this.feedLenght = Global.g_UnUseFeederSlot.Count;
        }

        /// <summary>
        /// 부품종류에 따른 Assigment 경우의 카운트
        /// </summary>
        /// <returns></returns>
        private bool SupplyFeederSolution()
        {
            // Each trial starts from the unusable slots alone and drops the lanes taken by the
            // previous ordering.
            Global.g_OptimizerPickData.Clear();
            
            FeederInit();

            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                // Parts take lanes in the current ordering, and earlier parts claim lanes first,
                // which is why the order can decide whether everything fits.
                PickCountData countData = Global.g_PlaceDistanceSort[i];

                //일반 Part
                ClmComponent component = null;
                for(int j = 0 ; j < Global.g_ClmJobData.arComp.Count ; j++)
                {
                    component = (ClmComponent)Global.g_ClmJobData.arComp[j];                   
                    if(countData.partName == component.partName)
                        break;
                }
                SupplyFeeder(countData.slotCount, component.partName);
            }

            // A part that found no free run of lanes added no entry, so a shorter list means this
            // ordering failed.
            if (Global.g_OptimizerPickData.Count != Global.g_ClmJobData.arComp.Count)
            {
                bPickFeder = false;
                return false;
            }

            bPickFeder = true;
            return true;
           
        }

        /// <summary>
        /// OCCUPIED 부품 종류에 따른 부품 할당
        /// </summary>
        /// <param name="slotCount"></param>
        /// <param name="partName"></param>
        private void SupplyFeeder(int slotCount, string partName)
        {  
            FeederDistance distance;
            int currntFeederNo;

            bool bSupply;
            // Candidate lanes are tried in g_FeederSlotDistance order over its first 20 entries.
            // The part takes the first lane whose run of slotCount consecutive numbers is free and
            // ends at 20 or below. Example: slotCount 2 on lane 5 needs 5 and 6 free; if 6 is
            // taken, the next candidate is tried.
            for (int i = 0; i < 20; i++)
            {
                //부품 select
                bSupply = false;

                //자동 피더 취득
                distance = (FeederDistance)Global.g_FeederSlotDistance[i];
                currntFeederNo = distance.feederNo;
                
                //자동피더 확인
                if (feedSlot.Contains(distance.feederNo))
                {
                    //feeder process (has the same value no need to process)
                    continue;
                }

                //자유 
                for (int j = 0; j < slotCount; j++)
                {
                    //feeder slot = 20 , auto feeder unable error
                    if (feedSlot.Contains((currntFeederNo + j)) || (currntFeederNo + j) > 20)
                    {
                        //feeder process (has the same value no need to process)
                        bSupply = true;
                        break;
                    }
                }

                //feeder process (has the same value no need to process)
                if (bSupply)
                    continue;

                //피더 할당
                for (int j = 0; j < slotCount; j++)
                {
                    // Every slot of the run is recorded as taken, so a wide part blocks its
                    // neighbouring lanes for later parts.
                    feedSlot[feedLenght] = (currntFeederNo + j);
                    feedLenght++;
                }

               

                //Part Feeder No Assignment
                Global.g_OptimizerPickData.Add(new OptFeeder(currntFeederNo, partName));
                // One lane per part; if no candidate fits, no entry is added.
                break;    
            }
        }

        /// <summary>
        /// PickSolution 실행 후 정렬
        /// </summary>
        private void PickSwap()
        {
            // All lookups run before the lists are cleared, because SearchPick reads arComp and
            // arTrayComp. The loop count expects g_OptimizerPickData to have one entry per normal
            // and tray component.
            ArrayList clmArComp = new ArrayList();

            for (int i = 0; i < Global.g_ClmJobData.arComp.Count + Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                OptFeeder optData = (OptFeeder)Global.g_OptimizerPickData[i];
                ClmComponent clmComp = SearchPick(optData.partName);
                // LaneNo is written onto the ClmComponent object found by name.
                clmComp.LaneNo = optData.feederNo;
                clmArComp.Add(clmComp);
            }

            Global.g_ClmJobData.arComp.Clear();
            Global.g_ClmJobData.arTrayComp.Clear();
            for (int i = 0; i < clmArComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)clmArComp[i];

                // feederType 1 goes back to the tray list and any other value to the normal list,
                // each now in lane order.
                if (clmComp.feederType == 1)
                {
                    Global.g_ClmJobData.arTrayComp.Add(clmComp);
                }
                else
                {
                    Global.g_ClmJobData.arComp.Add(clmComp);
                }
            }
            clmArComp.Clear();
        }

        /// <summary>
        /// 피더 정보 서치
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        private ClmComponent SearchPick(string partName)
        {
            //Bool
            bool bPick = false;

            //Clm
            ClmComponent clmComp = new ClmComponent();

            //Pick
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count ; i++)
            {
                // Matched by part name only: arComp is searched first, then arTrayComp.
                clmComp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                if (partName == clmComp.partName)
                {
                    bPick = true;
                    break;
                }
            }

            //Tray Pick
            if (bPick == false)
            {
                for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
                {
                    clmComp = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                    if (partName == clmComp.partName)
                    {
                        break;
                    }
                }
            }
            return clmComp;
        }
    }

}
