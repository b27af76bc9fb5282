/*
 * Sizes temporary site buildings from head counts. The office area follows the number of managers,
 * and each living-area item is a fixed per-person rate times the peak number of residents.
 * calculation fills every area field, and both output methods then print them.
 */
using System;
using System.Collections.Generic;

namespace Algorithm
{
    public class TemporaryFacilities : BasicClass
    {
        public double basicWorkers = 3000;
        public double helpingWorkers = 300;
        public double managers = 400;
        public double families = 10;
        public double others = 50;

        public double noLivingPeople = 600;
        public double allLivingPeople=0;//高峰时期驻专业人数

        public double officeArea;   
        public double canteenArea;
        public double clinicArea;
        public double bathArea;
        public double barberArea;
        public double shopArea;
        public double WCArea;
        public double loungeArea;
        public double dormitoryArea;
        public double livingArea;
        public override void calculation()
        {
            // Everyone counted minus those not living on site; the defaults give 3000 + 300 + 400
            // + 50 + 10 − 600 = 3160. No lower bound is applied, so a larger noLivingPeople makes
            // every living area negative.
            allLivingPeople = basicWorkers + helpingWorkers + managers + others + families - noLivingPeople;
            officeArea = managers * 4;
            canteenArea = allLivingPeople * 0.5;
            clinicArea = allLivingPeople * 0.05;
            bathArea = allLivingPeople * 0.1;
            barberArea = allLivingPeople * 0.01;
            shopArea = allLivingPeople * 0.03;
            WCArea = allLivingPeople * 0.07;
            loungeArea = allLivingPeople * 0.15;
            dormitoryArea = allLivingPeople * 3.5;
            
            // The rates sum to 4.41 per person, so the defaults give 3160·4.41 = 13935.6; the
            // office area is not part of this total.
            livingArea = canteenArea + clinicArea + bathArea + barberArea + shopArea + WCArea + loungeArea + dormitoryArea;
        }
        public override List<String> simpleResultOutput()
        {
            List<String> s = new List<string>();
            s.Add("办公室面积：" + MathTools.RoundStr(officeArea,true) + "㎡");
            s.Add("高峰时间段住宿人数：" + MathTools.RoundStr(allLivingPeople,true) + "人");
            s.Add("生活区面积：" + MathTools.RoundStr(livingArea,true) + "㎡");
            return s;
        }
        public override List<String> resultOutput()
        {
            List<String> s = new List<string>();
            // Counts such as managers and allLivingPeople appear unformatted in the factor parts,
            // while every product goes through MathTools.RoundStr.
            s.Add("办公室面积：" + managers + "×4=" + MathTools.RoundStr(officeArea,true)+"㎡");
            s.Add("");
            s.Add("高峰时间段住宿人数：" + MathTools.RoundStr(allLivingPeople,true)+"人");
            s.Add("宿舍面积：" + allLivingPeople + "×3.5=" + MathTools.RoundStr(dormitoryArea,true)+"㎡");
            s.Add("食堂面积：" + allLivingPeople + "×0.5=" + MathTools.RoundStr(canteenArea,true) + "㎡");
            s.Add("医务室面积：" + allLivingPeople + "×0.05=" + MathTools.RoundStr(clinicArea,true) + "㎡");
            s.Add("浴室面积：" + allLivingPeople + "×0.1=" + MathTools.RoundStr(bathArea,true) + "㎡");
            s.Add("理发室面积：" + allLivingPeople + "×0.01=" + MathTools.RoundStr(barberArea,true) + "㎡");
            s.Add("小卖部面积：" + allLivingPeople + "×0.03=" + MathTools.RoundStr(shopArea,true) + "㎡");
            s.Add("厕所面积：" + allLivingPeople + "×0.07=" + MathTools.RoundStr(WCArea,true) + "㎡");
            s.Add("休息室面积：" + allLivingPeople + "×0.15=" + MathTools.RoundStr(loungeArea,true));
            s.Add("∴生活区总面积为：" + MathTools.RoundStr(livingArea,true) + "㎡");
            return s;
        }
    }
}
