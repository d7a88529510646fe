/*
 * Declares the serializable shapes of a SOAP service's messages. For the first sixteen operations,
 * a Request class and a Response1 class each carry one unwrapped body field, and that field's type
 * is an XmlType class named after the operation. The remaining operation types and the t-prefixed
 * classes are declared only as XmlType classes. None of the XmlType classes declares a member, and
 * the t-prefixed ones derive from tSession, so any content they serialize comes from there.
 * Element and type names on the wire follow the C# field and class names, so renaming any of them
 * changes the messages.
 */
namespace ImageViewerClient.GadgetModel.WipeImplService {
    // The operations and types below are named by the Wipe interface, WipeClient and tSession only;
    // nothing in the program sends or reads them, so they carry no members.
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class calculateCartRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public calculateCart calculateCart; }
    /// <summary>
    /// IsWrapped=false puts the single body field straight into the SOAP body, with no enclosing
    /// element named after the contract class. The 1 suffix keeps this contract class apart from
    /// calculateCartResponse, the XML type it carries, which would otherwise share its name; the
    /// request side needs no suffix because its class is named calculateCartRequest while the
    /// carried type is calculateCart.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class calculateCartResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public calculateCartResponse calculateCartResponse; }
    /// <summary>
    /// With no TypeName given, the XML type name is the class name, calculateCartResponse. XmlType
    /// sets the type's name and namespace, not the element's, so when this class travels in
    /// calculateCartResponse1 the element takes the body member's namespace and the type takes the
    /// one written here. The two namespace strings differ in text, and each one is part of the wire
    /// format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class calculateCartResponse { }
    /// <summary>
    /// Without a Name, MessageBodyMember names the body element after the field, here checkCoupon.
    /// Order=0 only places it first, and as the sole body member it has nothing to be ordered
    /// against.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class checkCouponRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public checkCoupon checkCoupon; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class checkCouponResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public checkCouponResponse checkCouponResponse; }
    /// <summary>
    /// XmlSerializer creates instances through the implicit public parameterless constructor, so if
    /// a constructor with parameters is added, a parameterless one has to be kept beside it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class checkCoupon { }
    /// <summary>
    /// When the XmlSerializer reads a reply into this class, it skips child elements it has no
    /// member for rather than failing. A reply with content therefore still yields an instance, but
    /// that instance holds none of the content.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class checkCouponResponse { }
    /// <summary>
    /// checkCouponCart is a separate operation from checkCoupon, with its own contract classes,
    /// element names and XML types; the two pairs share no type.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class checkCouponCartRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public checkCouponCart checkCouponCart; }
    /// <summary>
    /// Order is 0 in both the request and the response contract because each holds a single body
    /// member; adding a second member would need its own Order value to fix the sequence of
    /// elements in the body.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class checkCouponCartResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public checkCouponCartResponse checkCouponCartResponse; }
    /// <summary>
    /// None of these classes is partial, so any member added to a type has to be added to the
    /// declaration in this file.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class checkCouponCart { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class checkCouponCartResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class encashCouponRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public encashCoupon encashCoupon; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class encashCouponResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public encashCouponResponse encashCouponResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class encashCoupon { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class encashCouponResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class findAddressRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public findAddress findAddress; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class findAddressResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public findAddressResponse findAddressResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class findAddress { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class findAddressResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class finishOrderRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public finishOrder finishOrder; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class finishOrderResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public finishOrderResponse finishOrderResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class finishOrder { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class finishOrderResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getAvailableShopModelInfoRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getAvailableShopModelInfo getAvailableShopModelInfo; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getAvailableShopModelInfoResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getAvailableShopModelInfoResponse getAvailableShopModelInfoResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getAvailableShopModelInfo { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getAvailableShopModelInfoResponse { }
    /// <summary>
    /// The contract classes expose public fields rather than properties; MessageBodyMember accepts
    /// either, and the public field is what the message serializer reads and writes.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getConvenienceStoreConfigRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getConvenienceStoreConfig getConvenienceStoreConfig; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getConvenienceStoreConfigResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getConvenienceStoreConfigResponse getConvenienceStoreConfigResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getConvenienceStoreConfig { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getConvenienceStoreConfigResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationListRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationList getLocationList; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationListResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationListResponse getLocationListResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationList { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationListResponse { }
    /// <summary>
    /// getLocationList, getLocationList2 and getLocationList3 are three distinct operations. The
    /// digit is part of each class, field and element name, so on the wire the three bodies are
    /// told apart only by those names.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationList2Request { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationList2 getLocationList2; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationList2Response1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationList2Response getLocationList2Response; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationList2 { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationList2Response { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationList3Request { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationList3 getLocationList3; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLocationList3Response1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getLocationList3Response getLocationList3Response; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationList3 { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getLocationList3Response { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOpConfigurationRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getOpConfiguration getOpConfiguration; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOpConfigurationResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getOpConfigurationResponse getOpConfigurationResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getOpConfiguration { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getOpConfigurationResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOrderResumeInfoRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getOrderResumeInfo getOrderResumeInfo; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOrderResumeInfoResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getOrderResumeInfoResponse getOrderResumeInfoResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getOrderResumeInfo { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getOrderResumeInfoResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getPaymentStatusRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getPaymentStatus getPaymentStatus; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getPaymentStatusResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getPaymentStatusResponse getPaymentStatusResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getPaymentStatus { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getPaymentStatusResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getProductInfoRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getProductInfo getProductInfo; }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getProductInfoResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getProductInfoResponse getProductInfoResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getProductInfo { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getProductInfoResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getShopModelRequest { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getShopModel getShopModel; }
    /// <summary>
    /// The field has the same name as its type, getShopModelResponse; C# allows this, and it is the
    /// field name, not the type name, that sets the element name in the reply body.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getShopModelResponse1 { [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ips.zenviro.de/types", Order=0)] public getShopModelResponse getShopModelResponse; }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getShopModel { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getShopModelResponse { }
    /// <summary>
    /// The operation types from here on stand alone as XML types: no message contract class in this
    /// file has a field of any of them, so they are not tied to a message body here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getSuitableShippingPayment { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getSuitableShippingPaymentResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getTextResources { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getTextResourcesResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getUserInfo { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class getUserInfoResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class registerUser { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class registerUserResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class requestNewPassword { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class requestNewPasswordResponse { }
    /// <summary>
    /// The so-prefixed pairs follow the same request and response naming as the rest, and the
    /// prefix is part of each XML type name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soAttachSharing { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soAttachSharingResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soDeleteItem { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soDeleteItemResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetHiResFileData { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetHiResFileDataResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetItemData { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetItemDataResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetMarkedItems { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetMarkedItemsResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetUploadTicket { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soGetUploadTicketResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soPerformFunction { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soPerformFunctionResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soReserveItems { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class soReserveItemsResponse { }
    /// <summary>
    /// startOrder has only XML types here, while finishOrder above also has Request and Response1
    /// contract classes carrying its types.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class startOrder { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class startOrderResponse { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class updateUser { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class updateUserResponse { }
    /// <summary>
    /// Each t-prefixed class adds nothing to tSession. Its XML content is therefore exactly what
    /// tSession serializes, written under this class's own type name and the namespace given here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tOrderConfirmation : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tAvailableShopModelInfo : tSession { }
    /// <summary>
    /// tCalculatedCartData and tCalculatedCart are distinct types with separate XML type names,
    /// even though neither adds a member to what tSession provides.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tCalculatedCartData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tCalculatedCart : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tConvenienceStoreConfig : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tCoupon : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tCouponEncashmentData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tCouponValidationData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tAddressSearch : tSession { }
    /// <summary>
    /// tLocationSearch, tLocations and the getLocationList types do not refer to one another; each
    /// is a standalone class, and nothing in this file links a request type to a t-prefixed type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tLocationSearch : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tFunctionResult : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tGetItemData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tGetHiResFileData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tGetUploadTicket : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tOpConfiguration : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tOrder : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tPaymentStatus : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tPerformFunction : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tItemReservation : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tProductInfoResult : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tReserveItems : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tShoppingCart : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tDeleteItem : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tAddresses : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tShopModel : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tSuitableShippingPayment : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tTextResources : tSession { }
    /// <summary>
    /// tHiResFileData and tGetHiResFileData both carry only what tSession declares, so on the wire
    /// they are distinguished solely by their type names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tHiResFileData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tItemData : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tLocations : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tAttachSharing : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tUploadTicket : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tMarkedItems : tSession { }
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tOrderResumeInfo : tSession { }
    /// <summary>
    /// Unlike the t-prefixed classes above, tAdditionalParam derives only from object, so it
    /// serializes with no content at all.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tAdditionalParam { }
    /// <summary>
    /// Despite its name, abstractFeeGroup is not declared abstract, so XmlSerializer and other code
    /// can create instances of it directly.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class abstractFeeGroup { }
}
