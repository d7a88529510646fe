using System.ServiceModel;

namespace ImageViewerClient.GadgetModel.WipeImplService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class WipeClient : System.ServiceModel.ClientBase<Wipe>, Wipe
    {
        public WipeClient()
        {
        }
        
        public WipeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.calculateCartResponse1 Wipe.calculateCart(WipeImplService.calculateCartRequest request)
        {
            return base.Channel.calculateCart(request);
        }
        
        public WipeImplService.calculateCartResponse calculateCart(WipeImplService.calculateCart calculateCart1)
        {
            WipeImplService.calculateCartRequest inValue = new WipeImplService.calculateCartRequest();
            inValue.calculateCart = calculateCart1;
            WipeImplService.calculateCartResponse1 retVal = ((Wipe)(this)).calculateCart(inValue);
            return retVal.calculateCartResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.checkCouponResponse1 Wipe.checkCoupon(WipeImplService.checkCouponRequest request)
        {
            return base.Channel.checkCoupon(request);
        }
        
        public WipeImplService.checkCouponResponse checkCoupon(WipeImplService.checkCoupon checkCoupon1)
        {
            WipeImplService.checkCouponRequest inValue = new WipeImplService.checkCouponRequest();
            inValue.checkCoupon = checkCoupon1;
            WipeImplService.checkCouponResponse1 retVal = ((Wipe)(this)).checkCoupon(inValue);
            return retVal.checkCouponResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.checkCouponCartResponse1 Wipe.checkCouponCart(WipeImplService.checkCouponCartRequest request)
        {
            return base.Channel.checkCouponCart(request);
        }
        
        public WipeImplService.checkCouponCartResponse checkCouponCart(WipeImplService.checkCouponCart checkCouponCart1)
        {
            WipeImplService.checkCouponCartRequest inValue = new WipeImplService.checkCouponCartRequest();
            inValue.checkCouponCart = checkCouponCart1;
            WipeImplService.checkCouponCartResponse1 retVal = ((Wipe)(this)).checkCouponCart(inValue);
            return retVal.checkCouponCartResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.closeSessionResponse1 Wipe.closeSession(WipeImplService.closeSessionRequest request)
        {
            return base.Channel.closeSession(request);
        }
        
        public WipeImplService.closeSessionResponse closeSession(WipeImplService.closeSession closeSession1)
        {
            WipeImplService.closeSessionRequest inValue = new WipeImplService.closeSessionRequest();
            inValue.closeSession = closeSession1;
            WipeImplService.closeSessionResponse1 retVal = ((Wipe)(this)).closeSession(inValue);
            return retVal.closeSessionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.encashCouponResponse1 Wipe.encashCoupon(WipeImplService.encashCouponRequest request)
        {
            return base.Channel.encashCoupon(request);
        }
        
        public WipeImplService.encashCouponResponse encashCoupon(WipeImplService.encashCoupon encashCoupon1)
        {
            WipeImplService.encashCouponRequest inValue = new WipeImplService.encashCouponRequest();
            inValue.encashCoupon = encashCoupon1;
            WipeImplService.encashCouponResponse1 retVal = ((Wipe)(this)).encashCoupon(inValue);
            return retVal.encashCouponResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.findAddressResponse1 Wipe.findAddress(WipeImplService.findAddressRequest request)
        {
            return base.Channel.findAddress(request);
        }
        
        public WipeImplService.findAddressResponse findAddress(WipeImplService.findAddress findAddress1)
        {
            WipeImplService.findAddressRequest inValue = new WipeImplService.findAddressRequest();
            inValue.findAddress = findAddress1;
            WipeImplService.findAddressResponse1 retVal = ((Wipe)(this)).findAddress(inValue);
            return retVal.findAddressResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.finishOrderResponse1 Wipe.finishOrder(WipeImplService.finishOrderRequest request)
        {
            return base.Channel.finishOrder(request);
        }
        
        public WipeImplService.finishOrderResponse finishOrder(WipeImplService.finishOrder finishOrder1)
        {
            WipeImplService.finishOrderRequest inValue = new WipeImplService.finishOrderRequest();
            inValue.finishOrder = finishOrder1;
            WipeImplService.finishOrderResponse1 retVal = ((Wipe)(this)).finishOrder(inValue);
            return retVal.finishOrderResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getAvailableShopModelInfoResponse1 Wipe.getAvailableShopModelInfo(WipeImplService.getAvailableShopModelInfoRequest request)
        {
            return base.Channel.getAvailableShopModelInfo(request);
        }
        
        public WipeImplService.getAvailableShopModelInfoResponse getAvailableShopModelInfo(WipeImplService.getAvailableShopModelInfo getAvailableShopModelInfo1)
        {
            WipeImplService.getAvailableShopModelInfoRequest inValue = new WipeImplService.getAvailableShopModelInfoRequest();
            inValue.getAvailableShopModelInfo = getAvailableShopModelInfo1;
            WipeImplService.getAvailableShopModelInfoResponse1 retVal = ((Wipe)(this)).getAvailableShopModelInfo(inValue);
            return retVal.getAvailableShopModelInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getConvenienceStoreConfigResponse1 Wipe.getConvenienceStoreConfig(WipeImplService.getConvenienceStoreConfigRequest request)
        {
            return base.Channel.getConvenienceStoreConfig(request);
        }
        
        public WipeImplService.getConvenienceStoreConfigResponse getConvenienceStoreConfig(WipeImplService.getConvenienceStoreConfig getConvenienceStoreConfig1)
        {
            WipeImplService.getConvenienceStoreConfigRequest inValue = new WipeImplService.getConvenienceStoreConfigRequest();
            inValue.getConvenienceStoreConfig = getConvenienceStoreConfig1;
            WipeImplService.getConvenienceStoreConfigResponse1 retVal = ((Wipe)(this)).getConvenienceStoreConfig(inValue);
            return retVal.getConvenienceStoreConfigResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getLocationListResponse1 Wipe.getLocationList(WipeImplService.getLocationListRequest request)
        {
            return base.Channel.getLocationList(request);
        }
        
        public WipeImplService.getLocationListResponse getLocationList(WipeImplService.getLocationList getLocationList1)
        {
            WipeImplService.getLocationListRequest inValue = new WipeImplService.getLocationListRequest();
            inValue.getLocationList = getLocationList1;
            WipeImplService.getLocationListResponse1 retVal = ((Wipe)(this)).getLocationList(inValue);
            return retVal.getLocationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getLocationList2Response1 Wipe.getLocationList2(WipeImplService.getLocationList2Request request)
        {
            return base.Channel.getLocationList2(request);
        }
        
        public WipeImplService.getLocationList2Response getLocationList2(WipeImplService.getLocationList2 getLocationList21)
        {
            WipeImplService.getLocationList2Request inValue = new WipeImplService.getLocationList2Request();
            inValue.getLocationList2 = getLocationList21;
            WipeImplService.getLocationList2Response1 retVal = ((Wipe)(this)).getLocationList2(inValue);
            return retVal.getLocationList2Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getLocationList3Response1 Wipe.getLocationList3(WipeImplService.getLocationList3Request request)
        {
            return base.Channel.getLocationList3(request);
        }
        
        public WipeImplService.getLocationList3Response getLocationList3(WipeImplService.getLocationList3 getLocationList31)
        {
            WipeImplService.getLocationList3Request inValue = new WipeImplService.getLocationList3Request();
            inValue.getLocationList3 = getLocationList31;
            WipeImplService.getLocationList3Response1 retVal = ((Wipe)(this)).getLocationList3(inValue);
            return retVal.getLocationList3Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getOpConfigurationResponse1 Wipe.getOpConfiguration(WipeImplService.getOpConfigurationRequest request)
        {
            return base.Channel.getOpConfiguration(request);
        }
        
        public WipeImplService.getOpConfigurationResponse getOpConfiguration(WipeImplService.getOpConfiguration getOpConfiguration1)
        {
            WipeImplService.getOpConfigurationRequest inValue = new WipeImplService.getOpConfigurationRequest();
            inValue.getOpConfiguration = getOpConfiguration1;
            WipeImplService.getOpConfigurationResponse1 retVal = ((Wipe)(this)).getOpConfiguration(inValue);
            return retVal.getOpConfigurationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getOrderResumeInfoResponse1 Wipe.getOrderResumeInfo(WipeImplService.getOrderResumeInfoRequest request)
        {
            return base.Channel.getOrderResumeInfo(request);
        }
        
        public WipeImplService.getOrderResumeInfoResponse getOrderResumeInfo(WipeImplService.getOrderResumeInfo getOrderResumeInfo1)
        {
            WipeImplService.getOrderResumeInfoRequest inValue = new WipeImplService.getOrderResumeInfoRequest();
            inValue.getOrderResumeInfo = getOrderResumeInfo1;
            WipeImplService.getOrderResumeInfoResponse1 retVal = ((Wipe)(this)).getOrderResumeInfo(inValue);
            return retVal.getOrderResumeInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getPaymentStatusResponse1 Wipe.getPaymentStatus(WipeImplService.getPaymentStatusRequest request)
        {
            return base.Channel.getPaymentStatus(request);
        }
        
        public WipeImplService.getPaymentStatusResponse getPaymentStatus(WipeImplService.getPaymentStatus getPaymentStatus1)
        {
            WipeImplService.getPaymentStatusRequest inValue = new WipeImplService.getPaymentStatusRequest();
            inValue.getPaymentStatus = getPaymentStatus1;
            WipeImplService.getPaymentStatusResponse1 retVal = ((Wipe)(this)).getPaymentStatus(inValue);
            return retVal.getPaymentStatusResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getProductInfoResponse1 Wipe.getProductInfo(WipeImplService.getProductInfoRequest request)
        {
            return base.Channel.getProductInfo(request);
        }
        
        public WipeImplService.getProductInfoResponse getProductInfo(WipeImplService.getProductInfo getProductInfo1)
        {
            WipeImplService.getProductInfoRequest inValue = new WipeImplService.getProductInfoRequest();
            inValue.getProductInfo = getProductInfo1;
            WipeImplService.getProductInfoResponse1 retVal = ((Wipe)(this)).getProductInfo(inValue);
            return retVal.getProductInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getShopModelResponse1 Wipe.getShopModel(WipeImplService.getShopModelRequest request)
        {
            return base.Channel.getShopModel(request);
        }
        
        public WipeImplService.getShopModelResponse getShopModel(WipeImplService.getShopModel getShopModel1)
        {
            WipeImplService.getShopModelRequest inValue = new WipeImplService.getShopModelRequest();
            inValue.getShopModel = getShopModel1;
            WipeImplService.getShopModelResponse1 retVal = ((Wipe)(this)).getShopModel(inValue);
            return retVal.getShopModelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getSuitableShippingPaymentResponse1 Wipe.getSuitableShippingPayment(WipeImplService.getSuitableShippingPaymentRequest request)
        {
            return base.Channel.getSuitableShippingPayment(request);
        }
        
        public WipeImplService.getSuitableShippingPaymentResponse getSuitableShippingPayment(WipeImplService.getSuitableShippingPayment getSuitableShippingPayment1)
        {
            WipeImplService.getSuitableShippingPaymentRequest inValue = new WipeImplService.getSuitableShippingPaymentRequest();
            inValue.getSuitableShippingPayment = getSuitableShippingPayment1;
            WipeImplService.getSuitableShippingPaymentResponse1 retVal = ((Wipe)(this)).getSuitableShippingPayment(inValue);
            return retVal.getSuitableShippingPaymentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getTextResourcesResponse1 Wipe.getTextResources(WipeImplService.getTextResourcesRequest request)
        {
            return base.Channel.getTextResources(request);
        }
        
        public WipeImplService.getTextResourcesResponse getTextResources(WipeImplService.getTextResources getTextResources1)
        {
            WipeImplService.getTextResourcesRequest inValue = new WipeImplService.getTextResourcesRequest();
            inValue.getTextResources = getTextResources1;
            WipeImplService.getTextResourcesResponse1 retVal = ((Wipe)(this)).getTextResources(inValue);
            return retVal.getTextResourcesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.getUserInfoResponse1 Wipe.getUserInfo(WipeImplService.getUserInfoRequest request)
        {
            return base.Channel.getUserInfo(request);
        }
        
        public WipeImplService.getUserInfoResponse getUserInfo(WipeImplService.getUserInfo getUserInfo1)
        {
            WipeImplService.getUserInfoRequest inValue = new WipeImplService.getUserInfoRequest();
            inValue.getUserInfo = getUserInfo1;
            WipeImplService.getUserInfoResponse1 retVal = ((Wipe)(this)).getUserInfo(inValue);
            return retVal.getUserInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.loginResponse1 Wipe.login(WipeImplService.loginRequest request)
        {
            return base.Channel.login(request);
        }
        
        public WipeImplService.loginResponse login(WipeImplService.login login1)
        {
            WipeImplService.loginRequest inValue = new WipeImplService.loginRequest();
            inValue.login = login1;
            WipeImplService.loginResponse1 retVal = ((Wipe)(this)).login(inValue);
            return retVal.loginResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.registerUserResponse1 Wipe.registerUser(WipeImplService.registerUserRequest request)
        {
            return base.Channel.registerUser(request);
        }
        
        public WipeImplService.registerUserResponse registerUser(WipeImplService.registerUser registerUser1)
        {
            WipeImplService.registerUserRequest inValue = new WipeImplService.registerUserRequest();
            inValue.registerUser = registerUser1;
            WipeImplService.registerUserResponse1 retVal = ((Wipe)(this)).registerUser(inValue);
            return retVal.registerUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.requestNewPasswordResponse1 Wipe.requestNewPassword(WipeImplService.requestNewPasswordRequest request)
        {
            return base.Channel.requestNewPassword(request);
        }
        
        public WipeImplService.requestNewPasswordResponse requestNewPassword(WipeImplService.requestNewPassword requestNewPassword1)
        {
            WipeImplService.requestNewPasswordRequest inValue = new WipeImplService.requestNewPasswordRequest();
            inValue.requestNewPassword = requestNewPassword1;
            WipeImplService.requestNewPasswordResponse1 retVal = ((Wipe)(this)).requestNewPassword(inValue);
            return retVal.requestNewPasswordResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soAttachSharingResponse1 Wipe.soAttachSharing(WipeImplService.soAttachSharingRequest request)
        {
            return base.Channel.soAttachSharing(request);
        }

        public WipeImplService.soAttachSharingResponse soAttachSharing(WipeImplService.soAttachSharing soAttachSharing1)
        {
            WipeImplService.soAttachSharingRequest inValue = new WipeImplService.soAttachSharingRequest();
            inValue.soAttachSharing = soAttachSharing1;
            WipeImplService.soAttachSharingResponse1 retVal = ((Wipe)(this)).soAttachSharing(inValue);
            return retVal.soAttachSharingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soCreateItemResponse1 Wipe.soCreateItem(WipeImplService.soCreateItemRequest request)
        {
            return base.Channel.soCreateItem(request);
        }
        
        public WipeImplService.soCreateItemResponse soCreateItem(WipeImplService.soCreateItem soCreateItem1)
        {
            WipeImplService.soCreateItemRequest inValue = new WipeImplService.soCreateItemRequest();
            inValue.soCreateItem = soCreateItem1;
            WipeImplService.soCreateItemResponse1 retVal = ((Wipe)(this)).soCreateItem(inValue);
            return retVal.soCreateItemResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soDeleteItemResponse1 Wipe.soDeleteItem(WipeImplService.soDeleteItemRequest request)
        {
            return base.Channel.soDeleteItem(request);
        }
        
        public WipeImplService.soDeleteItemResponse soDeleteItem(WipeImplService.soDeleteItem soDeleteItem1)
        {
            WipeImplService.soDeleteItemRequest inValue = new WipeImplService.soDeleteItemRequest();
            inValue.soDeleteItem = soDeleteItem1;
            WipeImplService.soDeleteItemResponse1 retVal = ((Wipe)(this)).soDeleteItem(inValue);
            return retVal.soDeleteItemResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soGetHiResFileDataResponse1 Wipe.soGetHiResFileData(WipeImplService.soGetHiResFileDataRequest request)
        {
            return base.Channel.soGetHiResFileData(request);
        }
        
        public WipeImplService.soGetHiResFileDataResponse soGetHiResFileData(WipeImplService.soGetHiResFileData soGetHiResFileData1)
        {
            WipeImplService.soGetHiResFileDataRequest inValue = new WipeImplService.soGetHiResFileDataRequest();
            inValue.soGetHiResFileData = soGetHiResFileData1;
            WipeImplService.soGetHiResFileDataResponse1 retVal = ((Wipe)(this)).soGetHiResFileData(inValue);
            return retVal.soGetHiResFileDataResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soGetItemContentResponse1 Wipe.soGetItemContent(WipeImplService.soGetItemContentRequest request)
        {
            return base.Channel.soGetItemContent(request);
        }
        
        public WipeImplService.soGetItemContentResponse soGetItemContent(WipeImplService.soGetItemContent soGetItemContent1)
        {
            WipeImplService.soGetItemContentRequest inValue = new WipeImplService.soGetItemContentRequest();
            inValue.soGetItemContent = soGetItemContent1;
            WipeImplService.soGetItemContentResponse1 retVal = ((Wipe)(this)).soGetItemContent(inValue);
            return retVal.soGetItemContentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soGetItemDataResponse1 Wipe.soGetItemData(WipeImplService.soGetItemDataRequest request)
        {
            return base.Channel.soGetItemData(request);
        }
        
        public WipeImplService.soGetItemDataResponse soGetItemData(WipeImplService.soGetItemData soGetItemData1)
        {
            WipeImplService.soGetItemDataRequest inValue = new WipeImplService.soGetItemDataRequest();
            inValue.soGetItemData = soGetItemData1;
            WipeImplService.soGetItemDataResponse1 retVal = ((Wipe)(this)).soGetItemData(inValue);
            return retVal.soGetItemDataResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soGetMarkedItemsResponse1 Wipe.soGetMarkedItems(WipeImplService.soGetMarkedItemsRequest request)
        {
            return base.Channel.soGetMarkedItems(request);
        }

        public WipeImplService.soGetMarkedItemsResponse soGetMarkedItems(WipeImplService.soGetMarkedItems soGetMarkedItems1)
        {
            WipeImplService.soGetMarkedItemsRequest inValue = new WipeImplService.soGetMarkedItemsRequest();
            inValue.soGetMarkedItems = soGetMarkedItems1;
            WipeImplService.soGetMarkedItemsResponse1 retVal = ((Wipe)(this)).soGetMarkedItems(inValue);
            return retVal.soGetMarkedItemsResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soGetUploadTicketResponse1 Wipe.soGetUploadTicket(WipeImplService.soGetUploadTicketRequest request)
        {
            return base.Channel.soGetUploadTicket(request);
        }
        
        public WipeImplService.soGetUploadTicketResponse soGetUploadTicket(WipeImplService.soGetUploadTicket soGetUploadTicket1)
        {
            WipeImplService.soGetUploadTicketRequest inValue = new WipeImplService.soGetUploadTicketRequest();
            inValue.soGetUploadTicket = soGetUploadTicket1;
            WipeImplService.soGetUploadTicketResponse1 retVal = ((Wipe)(this)).soGetUploadTicket(inValue);
            return retVal.soGetUploadTicketResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soPerformFunctionResponse1 Wipe.soPerformFunction(WipeImplService.soPerformFunctionRequest request)
        {
            return base.Channel.soPerformFunction(request);
        }
        
        public WipeImplService.soPerformFunctionResponse soPerformFunction(WipeImplService.soPerformFunction soPerformFunction1)
        {
            WipeImplService.soPerformFunctionRequest inValue = new WipeImplService.soPerformFunctionRequest();
            inValue.soPerformFunction = soPerformFunction1;
            WipeImplService.soPerformFunctionResponse1 retVal = ((Wipe)(this)).soPerformFunction(inValue);
            return retVal.soPerformFunctionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.soReserveItemsResponse1 Wipe.soReserveItems(WipeImplService.soReserveItemsRequest request)
        {
            return base.Channel.soReserveItems(request);
        }
        
        public WipeImplService.soReserveItemsResponse soReserveItems(WipeImplService.soReserveItems soReserveItems1)
        {
            WipeImplService.soReserveItemsRequest inValue = new WipeImplService.soReserveItemsRequest();
            inValue.soReserveItems = soReserveItems1;
            WipeImplService.soReserveItemsResponse1 retVal = ((Wipe)(this)).soReserveItems(inValue);
            return retVal.soReserveItemsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.startOrderResponse1 Wipe.startOrder(WipeImplService.startOrderRequest request)
        {
            return base.Channel.startOrder(request);
        }
        
        public WipeImplService.startOrderResponse startOrder(WipeImplService.startOrder startOrder1)
        {
            WipeImplService.startOrderRequest inValue = new WipeImplService.startOrderRequest();
            inValue.startOrder = startOrder1;
            WipeImplService.startOrderResponse1 retVal = ((Wipe)(this)).startOrder(inValue);
            return retVal.startOrderResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.startSessionResponse1 Wipe.startSession(WipeImplService.startSessionRequest request)
        {
            return base.Channel.startSession(request);
        }
        
        public WipeImplService.startSessionResponse startSession(WipeImplService.startSession startSession1)
        {
            WipeImplService.startSessionRequest inValue = new WipeImplService.startSessionRequest();
            inValue.startSession = startSession1;
            WipeImplService.startSessionResponse1 retVal = ((Wipe)(this)).startSession(inValue);
            return retVal.startSessionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WipeImplService.updateUserResponse1 Wipe.updateUser(WipeImplService.updateUserRequest request)
        {
            return base.Channel.updateUser(request);
        }
        
        public WipeImplService.updateUserResponse updateUser(WipeImplService.updateUser updateUser1)
        {
            WipeImplService.updateUserRequest inValue = new WipeImplService.updateUserRequest();
            inValue.updateUser = updateUser1;
            WipeImplService.updateUserResponse1 retVal = ((Wipe)(this)).updateUser(inValue);
            return retVal.updateUserResponse;
        }
    }
}
