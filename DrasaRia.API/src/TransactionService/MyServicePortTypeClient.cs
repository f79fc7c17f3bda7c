#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MyServicePortTypeClient : System.ServiceModel.ClientBase<MyServicePortType>, MyServicePortType {
        
        public MyServicePortTypeClient() {
        }
        
        public MyServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MyServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MyServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MyServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        insertVendingMachineTransactionResponse MyServicePortType.insertVendingMachineTransaction(insertVendingMachineTransactionRequest request) {
            return base.Channel.insertVendingMachineTransaction(request);
        }
        
        public string insertVendingMachineTransaction(
                    string ticketNum, 
                    string userName, 
                    string password, 
                    System.Nullable<System.DateTime> transactionTime, 
                    string vendingMachineCode, 
                    string goodsCode, 
                    double receiveInFact, 
                    System.Nullable<System.DateTime> lastUpdateTime, 
                    string paymentMethod, 
                    string paymentMethodName) {
            insertVendingMachineTransactionRequest inValue = new insertVendingMachineTransactionRequest();
            inValue.ticketNum = ticketNum;
            inValue.userName = userName;
            inValue.password = password;
            inValue.transactionTime = transactionTime;
            inValue.vendingMachineCode = vendingMachineCode;
            inValue.goodsCode = goodsCode;
            inValue.receiveInFact = receiveInFact;
            inValue.lastUpdateTime = lastUpdateTime;
            inValue.paymentMethod = paymentMethod;
            inValue.paymentMethodName = paymentMethodName;
            insertVendingMachineTransactionResponse retVal = ((MyServicePortType)(this)).insertVendingMachineTransaction(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        queryTransactionGoodsInfoResponse MyServicePortType.queryTransactionGoodsInfo(queryTransactionGoodsInfoRequest request) {
            return base.Channel.queryTransactionGoodsInfo(request);
        }
        
        public string queryTransactionGoodsInfo(string storeCode, string transactionTime, string ticketNum) {
            queryTransactionGoodsInfoRequest inValue = new queryTransactionGoodsInfoRequest();
            inValue.storeCode = storeCode;
            inValue.transactionTime = transactionTime;
            inValue.ticketNum = ticketNum;
            queryTransactionGoodsInfoResponse retVal = ((MyServicePortType)(this)).queryTransactionGoodsInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        doGetSkuPluResponse MyServicePortType.doGetSkuPlu(doGetSkuPluRequest request) {
            return base.Channel.doGetSkuPlu(request);
        }
        
        public string doGetSkuPlu(object[] @params) {
            doGetSkuPluRequest inValue = new doGetSkuPluRequest();
            inValue.@params = @params;
            doGetSkuPluResponse retVal = ((MyServicePortType)(this)).doGetSkuPlu(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        queryTransactionInfoResponse MyServicePortType.queryTransactionInfo(queryTransactionInfoRequest request) {
            return base.Channel.queryTransactionInfo(request);
        }
        
        public string queryTransactionInfo(string storeCode, string transactionTime, string ticketNum) {
            queryTransactionInfoRequest inValue = new queryTransactionInfoRequest();
            inValue.storeCode = storeCode;
            inValue.transactionTime = transactionTime;
            inValue.ticketNum = ticketNum;
            queryTransactionInfoResponse retVal = ((MyServicePortType)(this)).queryTransactionInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        qryGoodsInfoResponse MyServicePortType.qryGoodsInfo(qryGoodsInfoRequest request) {
            return base.Channel.qryGoodsInfo(request);
        }
        
        public string qryGoodsInfo(string beginTime, string endTime) {
            qryGoodsInfoRequest inValue = new qryGoodsInfoRequest();
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            qryGoodsInfoResponse retVal = ((MyServicePortType)(this)).qryGoodsInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        insertvendingMachineResponse MyServicePortType.insertvendingMachine(insertvendingMachineRequest request) {
            return base.Channel.insertvendingMachine(request);
        }
        
        public string insertvendingMachine(string userName, string password, string vendingMachineCode, string vendingMachineModel, System.Nullable<System.DateTime> lastUpdateTime) {
            insertvendingMachineRequest inValue = new insertvendingMachineRequest();
            inValue.userName = userName;
            inValue.password = password;
            inValue.vendingMachineCode = vendingMachineCode;
            inValue.vendingMachineModel = vendingMachineModel;
            inValue.lastUpdateTime = lastUpdateTime;
            insertvendingMachineResponse retVal = ((MyServicePortType)(this)).insertvendingMachine(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        doPOSTWslXsResponse MyServicePortType.doPOSTWslXs(doPOSTWslXsRequest request) {
            return base.Channel.doPOSTWslXs(request);
        }
        
        public string doPOSTWslXs(object[] @params) {
            doPOSTWslXsRequest inValue = new doPOSTWslXsRequest();
            inValue.@params = @params;
            doPOSTWslXsResponse retVal = ((MyServicePortType)(this)).doPOSTWslXs(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        queryStoreInfoResponse MyServicePortType.queryStoreInfo(queryStoreInfoRequest request) {
            return base.Channel.queryStoreInfo(request);
        }
        
        public string queryStoreInfo(string thirdSystemCode) {
            queryStoreInfoRequest inValue = new queryStoreInfoRequest();
            inValue.thirdSystemCode = thirdSystemCode;
            queryStoreInfoResponse retVal = ((MyServicePortType)(this)).queryStoreInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        insertTransactionResponse MyServicePortType.insertTransaction(insertTransactionRequest request) {
            return base.Channel.insertTransaction(request);
        }
        
        public string insertTransaction(
                    string userName, 
                    string password, 
                    System.Nullable<System.DateTime> transactionTime, 
                    string storeCode, 
                    string ticketNum, 
                    string paymentMethod, 
                    string teller, 
                    string shift, 
                    string packageNum, 
                    double shouldReceive, 
                    double takeChange, 
                    double receiveInFact, 
                    string note, 
                    string transGoodsDetails, 
                    string sellType) {
            insertTransactionRequest inValue = new insertTransactionRequest();
            inValue.userName = userName;
            inValue.password = password;
            inValue.transactionTime = transactionTime;
            inValue.storeCode = storeCode;
            inValue.ticketNum = ticketNum;
            inValue.paymentMethod = paymentMethod;
            inValue.teller = teller;
            inValue.shift = shift;
            inValue.packageNum = packageNum;
            inValue.shouldReceive = shouldReceive;
            inValue.takeChange = takeChange;
            inValue.receiveInFact = receiveInFact;
            inValue.note = note;
            inValue.transGoodsDetails = transGoodsDetails;
            inValue.sellType = sellType;
            insertTransactionResponse retVal = ((MyServicePortType)(this)).insertTransaction(inValue);
            return retVal.@return;
        }
    }
}

#pragma warning restore 1591
