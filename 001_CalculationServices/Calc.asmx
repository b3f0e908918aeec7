<%@ WebService Language="C#" Class="CalculationServices.CalculatorEx" %>
