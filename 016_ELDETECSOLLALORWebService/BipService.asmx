<%@ WebService Language="C#" Class="ELDETEC.SOLLALOR.WebService.BipService" %>
