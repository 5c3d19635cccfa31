<%@ Page Language="C#" %>
<p>Default page</p>
