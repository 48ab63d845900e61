<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SingerInfo.aspx.cs" Inherits="MyMusic.Action.SingerInfo" %>
