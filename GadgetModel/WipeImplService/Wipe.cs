namespace ImageViewerClient.GadgetModel.WipeImplService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ips.iplabs.de/types", ConfigurationName="WipeImplService.Wipe")]
    public interface Wipe {
        
        // CODEGEN: Generating message contract since the wrapper name (calculateCart) of message calculateCartRequest does not match the default value (calculateCart)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        calculateCartResponse1 calculateCart(calculateCartRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (checkCoupon) of message checkCouponRequest does not match the default value (checkCoupon)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        checkCouponResponse1 checkCoupon(checkCouponRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (checkCouponCart) of message checkCouponCartRequest does not match the default value (checkCouponCart)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        checkCouponCartResponse1 checkCouponCart(checkCouponCartRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (closeSession) of message closeSessionRequest does not match the default value (closeSession)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        closeSessionResponse1 closeSession(closeSessionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (encashCoupon) of message encashCouponRequest does not match the default value (encashCoupon)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        encashCouponResponse1 encashCoupon(encashCouponRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findAddress) of message findAddressRequest does not match the default value (findAddress)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        findAddressResponse1 findAddress(findAddressRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (finishOrder) of message finishOrderRequest does not match the default value (finishOrder)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        finishOrderResponse1 finishOrder(finishOrderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAvailableShopModelInfo) of message getAvailableShopModelInfoRequest does not match the default value (getAvailableShopModelInfo)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getAvailableShopModelInfoResponse1 getAvailableShopModelInfo(getAvailableShopModelInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getConvenienceStoreConfig) of message getConvenienceStoreConfigRequest does not match the default value (getConvenienceStoreConfig)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getConvenienceStoreConfigResponse1 getConvenienceStoreConfig(getConvenienceStoreConfigRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLocationList) of message getLocationListRequest does not match the default value (getLocationList)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getLocationListResponse1 getLocationList(getLocationListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLocationList2) of message getLocationList2Request does not match the default value (getLocationList2)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getLocationList2Response1 getLocationList2(getLocationList2Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLocationList3) of message getLocationList3Request does not match the default value (getLocationList3)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getLocationList3Response1 getLocationList3(getLocationList3Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOpConfiguration) of message getOpConfigurationRequest does not match the default value (getOpConfiguration)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getOpConfigurationResponse1 getOpConfiguration(getOpConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOrderResumeInfo) of message getOrderResumeInfoRequest does not match the default value (getOrderResumeInfo)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getOrderResumeInfoResponse1 getOrderResumeInfo(getOrderResumeInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getPaymentStatus) of message getPaymentStatusRequest does not match the default value (getPaymentStatus)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getPaymentStatusResponse1 getPaymentStatus(getPaymentStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProductInfo) of message getProductInfoRequest does not match the default value (getProductInfo)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getProductInfoResponse1 getProductInfo(getProductInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getShopModel) of message getShopModelRequest does not match the default value (getShopModel)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getShopModelResponse1 getShopModel(getShopModelRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSuitableShippingPayment) of message getSuitableShippingPaymentRequest does not match the default value (getSuitableShippingPayment)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getSuitableShippingPaymentResponse1 getSuitableShippingPayment(getSuitableShippingPaymentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getTextResources) of message getTextResourcesRequest does not match the default value (getTextResources)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getTextResourcesResponse1 getTextResources(getTextResourcesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getUserInfo) of message getUserInfoRequest does not match the default value (getUserInfo)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getUserInfoResponse1 getUserInfo(getUserInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (login) of message loginRequest does not match the default value (login)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        loginResponse1 login(loginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (registerUser) of message registerUserRequest does not match the default value (registerUser)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        registerUserResponse1 registerUser(registerUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (requestNewPassword) of message requestNewPasswordRequest does not match the default value (requestNewPassword)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        requestNewPasswordResponse1 requestNewPassword(requestNewPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soAttachSharing) of message soAttachSharingRequest does not match the default value (soAttachSharing)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soAttachSharingResponse1 soAttachSharing(soAttachSharingRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soCreateItem) of message soCreateItemRequest does not match the default value (soCreateItem)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soCreateItemResponse1 soCreateItem(soCreateItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soDeleteItem) of message soDeleteItemRequest does not match the default value (soDeleteItem)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soDeleteItemResponse1 soDeleteItem(soDeleteItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soGetHiResFileData) of message soGetHiResFileDataRequest does not match the default value (soGetHiResFileData)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soGetHiResFileDataResponse1 soGetHiResFileData(soGetHiResFileDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soGetItemContent) of message soGetItemContentRequest does not match the default value (soGetItemContent)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soGetItemContentResponse1 soGetItemContent(soGetItemContentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soGetItemData) of message soGetItemDataRequest does not match the default value (soGetItemData)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soGetItemDataResponse1 soGetItemData(soGetItemDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soGetMarkedItems) of message soGetMarkedItemsRequest does not match the default value (soGetMarkedItems)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soGetMarkedItemsResponse1 soGetMarkedItems(soGetMarkedItemsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soGetUploadTicket) of message soGetUploadTicketRequest does not match the default value (soGetUploadTicket)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soGetUploadTicketResponse1 soGetUploadTicket(soGetUploadTicketRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soPerformFunction) of message soPerformFunctionRequest does not match the default value (soPerformFunction)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soPerformFunctionResponse1 soPerformFunction(soPerformFunctionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (soReserveItems) of message soReserveItemsRequest does not match the default value (soReserveItems)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        soReserveItemsResponse1 soReserveItems(soReserveItemsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (startOrder) of message startOrderRequest does not match the default value (startOrder)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        startOrderResponse1 startOrder(startOrderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (startSession) of message startSessionRequest does not match the default value (startSession)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        startSessionResponse1 startSession(startSessionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (updateUser) of message updateUserRequest does not match the default value (updateUser)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractFeeGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        updateUserResponse1 updateUser(updateUserRequest request);
    }
}
