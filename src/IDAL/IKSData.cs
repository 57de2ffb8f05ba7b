using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IKSData
    {
        List<KSDataQueryViewModel> ListByPage(KSDataQueryParamModel model,out int total);

        /// <summary>
        /// showStamp and showCurve switch the stamp and the curve in the view on or off.
        /// </summary>
        KSDataViewModel GetKSDataViewModel(Guid projectId, Guid basicInfoId, bool showStamp,bool showCurve);

        /// <summary>
        /// 桥梁下部检测报告数据源
        /// </summary>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        RsLib.KsDoc GetDataByInfoId(Guid basicInfoId);

        /// <summary>
        /// 详细数据列表
        /// </summary>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        List<KSDetailsData> DetailsDataList(Guid basicInfoId);

        /// <summary>
        /// 现场照片
        /// </summary>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        List<ScenePhotosViewModel> ScenePhotos(Guid basicInfoId);

        /// <summary>
        /// 获取单张照片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        Models.sys.UploadFileViewModel ScenePhoto(ScenePhotoSizeModel model);

        /// <summary>
        /// Same event and review contract as the other data interfaces.
        /// </summary>
        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);

        /// <summary>
        /// 新增空深测试
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        Guid Insert(Guid projectId,KSDataBindingModel model);

        /// <summary>
        /// 修改空深测试
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> Update(Guid projectId, Guid basicInfoId,KSDataBindingModel model);

        void Delete(Guid basicInfoId);

        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);

        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
    }
}
