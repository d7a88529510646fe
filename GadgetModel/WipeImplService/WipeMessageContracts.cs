#pragma warning disable 1591

namespace ImageViewerClient.GadgetModel.WipeImplService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getSuitableShippingPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getSuitableShippingPayment getSuitableShippingPayment;
        
        public getSuitableShippingPaymentRequest() {
        }
        
        public getSuitableShippingPaymentRequest(ImageViewerClient.GadgetModel.WipeImplService.getSuitableShippingPayment getSuitableShippingPayment) {
            this.getSuitableShippingPayment = getSuitableShippingPayment;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getSuitableShippingPaymentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getSuitableShippingPaymentResponse getSuitableShippingPaymentResponse;
        
        public getSuitableShippingPaymentResponse1() {
        }
        
        public getSuitableShippingPaymentResponse1(ImageViewerClient.GadgetModel.WipeImplService.getSuitableShippingPaymentResponse getSuitableShippingPaymentResponse) {
            this.getSuitableShippingPaymentResponse = getSuitableShippingPaymentResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getTextResourcesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getTextResources getTextResources;
        
        public getTextResourcesRequest() {
        }
        
        public getTextResourcesRequest(ImageViewerClient.GadgetModel.WipeImplService.getTextResources getTextResources) {
            this.getTextResources = getTextResources;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getTextResourcesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getTextResourcesResponse getTextResourcesResponse;
        
        public getTextResourcesResponse1() {
        }
        
        public getTextResourcesResponse1(ImageViewerClient.GadgetModel.WipeImplService.getTextResourcesResponse getTextResourcesResponse) {
            this.getTextResourcesResponse = getTextResourcesResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getUserInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getUserInfo getUserInfo;
        
        public getUserInfoRequest() {
        }
        
        public getUserInfoRequest(ImageViewerClient.GadgetModel.WipeImplService.getUserInfo getUserInfo) {
            this.getUserInfo = getUserInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getUserInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.getUserInfoResponse getUserInfoResponse;
        
        public getUserInfoResponse1() {
        }
        
        public getUserInfoResponse1(ImageViewerClient.GadgetModel.WipeImplService.getUserInfoResponse getUserInfoResponse) {
            this.getUserInfoResponse = getUserInfoResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class loginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.login login;
        
        public loginRequest() {
        }
        
        public loginRequest(ImageViewerClient.GadgetModel.WipeImplService.login login) {
            this.login = login;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class loginResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.loginResponse loginResponse;
        
        public loginResponse1() {
        }
        
        public loginResponse1(ImageViewerClient.GadgetModel.WipeImplService.loginResponse loginResponse) {
            this.loginResponse = loginResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class registerUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.registerUser registerUser;
        
        public registerUserRequest() {
        }
        
        public registerUserRequest(ImageViewerClient.GadgetModel.WipeImplService.registerUser registerUser) {
            this.registerUser = registerUser;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class registerUserResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.registerUserResponse registerUserResponse;
        
        public registerUserResponse1() {
        }
        
        public registerUserResponse1(ImageViewerClient.GadgetModel.WipeImplService.registerUserResponse registerUserResponse) {
            this.registerUserResponse = registerUserResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class requestNewPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.requestNewPassword requestNewPassword;
        
        public requestNewPasswordRequest() {
        }
        
        public requestNewPasswordRequest(ImageViewerClient.GadgetModel.WipeImplService.requestNewPassword requestNewPassword) {
            this.requestNewPassword = requestNewPassword;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class requestNewPasswordResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.requestNewPasswordResponse requestNewPasswordResponse;
        
        public requestNewPasswordResponse1() {
        }
        
        public requestNewPasswordResponse1(ImageViewerClient.GadgetModel.WipeImplService.requestNewPasswordResponse requestNewPasswordResponse) {
            this.requestNewPasswordResponse = requestNewPasswordResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soAttachSharingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soAttachSharing soAttachSharing;
        
        public soAttachSharingRequest() {
        }
        
        public soAttachSharingRequest(ImageViewerClient.GadgetModel.WipeImplService.soAttachSharing soAttachSharing) {
            this.soAttachSharing = soAttachSharing;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soAttachSharingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soAttachSharingResponse soAttachSharingResponse;
        
        public soAttachSharingResponse1() {
        }
        
        public soAttachSharingResponse1(ImageViewerClient.GadgetModel.WipeImplService.soAttachSharingResponse soAttachSharingResponse) {
            this.soAttachSharingResponse = soAttachSharingResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soCreateItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soCreateItem soCreateItem;
        
        public soCreateItemRequest() {
        }
        
        public soCreateItemRequest(ImageViewerClient.GadgetModel.WipeImplService.soCreateItem soCreateItem) {
            this.soCreateItem = soCreateItem;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soCreateItemResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soCreateItemResponse soCreateItemResponse;
        
        public soCreateItemResponse1() {
        }
        
        public soCreateItemResponse1(ImageViewerClient.GadgetModel.WipeImplService.soCreateItemResponse soCreateItemResponse) {
            this.soCreateItemResponse = soCreateItemResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soDeleteItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soDeleteItem soDeleteItem;
        
        public soDeleteItemRequest() {
        }
        
        public soDeleteItemRequest(ImageViewerClient.GadgetModel.WipeImplService.soDeleteItem soDeleteItem) {
            this.soDeleteItem = soDeleteItem;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soDeleteItemResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soDeleteItemResponse soDeleteItemResponse;
        
        public soDeleteItemResponse1() {
        }
        
        public soDeleteItemResponse1(ImageViewerClient.GadgetModel.WipeImplService.soDeleteItemResponse soDeleteItemResponse) {
            this.soDeleteItemResponse = soDeleteItemResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetHiResFileDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetHiResFileData soGetHiResFileData;
        
        public soGetHiResFileDataRequest() {
        }
        
        public soGetHiResFileDataRequest(ImageViewerClient.GadgetModel.WipeImplService.soGetHiResFileData soGetHiResFileData) {
            this.soGetHiResFileData = soGetHiResFileData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetHiResFileDataResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetHiResFileDataResponse soGetHiResFileDataResponse;
        
        public soGetHiResFileDataResponse1() {
        }
        
        public soGetHiResFileDataResponse1(ImageViewerClient.GadgetModel.WipeImplService.soGetHiResFileDataResponse soGetHiResFileDataResponse) {
            this.soGetHiResFileDataResponse = soGetHiResFileDataResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetItemContentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetItemContent soGetItemContent;
        
        public soGetItemContentRequest() {
        }
        
        public soGetItemContentRequest(ImageViewerClient.GadgetModel.WipeImplService.soGetItemContent soGetItemContent) {
            this.soGetItemContent = soGetItemContent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetItemContentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetItemContentResponse soGetItemContentResponse;
        
        public soGetItemContentResponse1() {
        }
        
        public soGetItemContentResponse1(ImageViewerClient.GadgetModel.WipeImplService.soGetItemContentResponse soGetItemContentResponse) {
            this.soGetItemContentResponse = soGetItemContentResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetItemDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetItemData soGetItemData;
        
        public soGetItemDataRequest() {
        }
        
        public soGetItemDataRequest(ImageViewerClient.GadgetModel.WipeImplService.soGetItemData soGetItemData) {
            this.soGetItemData = soGetItemData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetItemDataResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetItemDataResponse soGetItemDataResponse;
        
        public soGetItemDataResponse1() {
        }
        
        public soGetItemDataResponse1(ImageViewerClient.GadgetModel.WipeImplService.soGetItemDataResponse soGetItemDataResponse) {
            this.soGetItemDataResponse = soGetItemDataResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetMarkedItemsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetMarkedItems soGetMarkedItems;
        
        public soGetMarkedItemsRequest() {
        }
        
        public soGetMarkedItemsRequest(ImageViewerClient.GadgetModel.WipeImplService.soGetMarkedItems soGetMarkedItems) {
            this.soGetMarkedItems = soGetMarkedItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetMarkedItemsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetMarkedItemsResponse soGetMarkedItemsResponse;
        
        public soGetMarkedItemsResponse1() {
        }
        
        public soGetMarkedItemsResponse1(ImageViewerClient.GadgetModel.WipeImplService.soGetMarkedItemsResponse soGetMarkedItemsResponse) {
            this.soGetMarkedItemsResponse = soGetMarkedItemsResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetUploadTicketRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetUploadTicket soGetUploadTicket;
        
        public soGetUploadTicketRequest() {
        }
        
        public soGetUploadTicketRequest(ImageViewerClient.GadgetModel.WipeImplService.soGetUploadTicket soGetUploadTicket) {
            this.soGetUploadTicket = soGetUploadTicket;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soGetUploadTicketResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soGetUploadTicketResponse soGetUploadTicketResponse;
        
        public soGetUploadTicketResponse1() {
        }
        
        public soGetUploadTicketResponse1(ImageViewerClient.GadgetModel.WipeImplService.soGetUploadTicketResponse soGetUploadTicketResponse) {
            this.soGetUploadTicketResponse = soGetUploadTicketResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soPerformFunctionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soPerformFunction soPerformFunction;
        
        public soPerformFunctionRequest() {
        }
        
        public soPerformFunctionRequest(ImageViewerClient.GadgetModel.WipeImplService.soPerformFunction soPerformFunction) {
            this.soPerformFunction = soPerformFunction;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soPerformFunctionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soPerformFunctionResponse soPerformFunctionResponse;
        
        public soPerformFunctionResponse1() {
        }
        
        public soPerformFunctionResponse1(ImageViewerClient.GadgetModel.WipeImplService.soPerformFunctionResponse soPerformFunctionResponse) {
            this.soPerformFunctionResponse = soPerformFunctionResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soReserveItemsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soReserveItems soReserveItems;
        
        public soReserveItemsRequest() {
        }
        
        public soReserveItemsRequest(ImageViewerClient.GadgetModel.WipeImplService.soReserveItems soReserveItems) {
            this.soReserveItems = soReserveItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class soReserveItemsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.soReserveItemsResponse soReserveItemsResponse;
        
        public soReserveItemsResponse1() {
        }
        
        public soReserveItemsResponse1(ImageViewerClient.GadgetModel.WipeImplService.soReserveItemsResponse soReserveItemsResponse) {
            this.soReserveItemsResponse = soReserveItemsResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class startOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.startOrder startOrder;
        
        public startOrderRequest() {
        }
        
        public startOrderRequest(ImageViewerClient.GadgetModel.WipeImplService.startOrder startOrder) {
            this.startOrder = startOrder;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class startOrderResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.startOrderResponse startOrderResponse;
        
        public startOrderResponse1() {
        }
        
        public startOrderResponse1(ImageViewerClient.GadgetModel.WipeImplService.startOrderResponse startOrderResponse) {
            this.startOrderResponse = startOrderResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class startSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.startSession startSession;
        
        public startSessionRequest() {
        }
        
        public startSessionRequest(ImageViewerClient.GadgetModel.WipeImplService.startSession startSession) {
            this.startSession = startSession;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class startSessionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.startSessionResponse startSessionResponse;
        
        public startSessionResponse1() {
        }
        
        public startSessionResponse1(ImageViewerClient.GadgetModel.WipeImplService.startSessionResponse startSessionResponse) {
            this.startSessionResponse = startSessionResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class updateUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.updateUser updateUser;
        
        public updateUserRequest() {
        }
        
        public updateUserRequest(ImageViewerClient.GadgetModel.WipeImplService.updateUser updateUser) {
            this.updateUser = updateUser;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class updateUserResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)]
        public ImageViewerClient.GadgetModel.WipeImplService.updateUserResponse updateUserResponse;
        
        public updateUserResponse1() {
        }
        
        public updateUserResponse1(ImageViewerClient.GadgetModel.WipeImplService.updateUserResponse updateUserResponse) {
            this.updateUserResponse = updateUserResponse;
        }
    }
}

#pragma warning restore 1591
