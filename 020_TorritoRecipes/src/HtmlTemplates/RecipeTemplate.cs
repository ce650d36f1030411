using System.CodeDom.Compiler;


#line 1 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
using Torrito.Recipes.HtmlTemplates;

#line default
#line hidden
using System;
using System.Linq;


namespace Torrito.Recipes.HtmlTemplates
{
    #line 2 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
    using System;
    
    #line default
    #line hidden
    
    [GeneratedCodeAttribute("RazorTemplatePreprocessor", "2.6.0.0")]
    public class RecipeTemplate : RecipeTemplateBase
    {
#line hidden
        #line 9 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"  
            public RecipeForHtml Model { get; set; }

        
        #line default
        #line hidden
#line hidden
        
        #line 389 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"

        #line default
        #line hidden
        
        public override void Execute()
        {
            WriteLiteral("<html><head>\n        <meta");

WriteLiteral(" charset=\"UTF-8\"");

WriteLiteral(">\n            <title>Rezept</title>\n            <style>\n                /*\n " +
"                base64 converter: http://www.motobit.com/util/base64-decoder" +
"-encoder.asp\n                 data:image/svg+xml;base64,[…]\n         " +
"        */\n\t\t\t\n            ");

WriteLiteral("@ media print {\n                body {-webkit-print-color-adjust: exact;}\n            }\n            \n" +
"            * {\n                font-family: 'San Francisco', Helvetica, Arial, sans-serif;\n                font-weight: 100;\n                margin: 0;\n                padding: 0;\n            }\n            \n" +
"            body {\n                font-size: 10pt;\n                margin: 8.5% 9% 0 8.5%;\n            }\n            \n" +
"            header, section, footer {\n                display: block;\n            }\n            \n" +
"            .hide {\n                display: none;\n            }\n            \n" +
"            header {\n                height:75px;\n            }\n            \n" +
"            header svg path, header svg polygon {\n                fill:#000;\n            }\n            \n" +
"            header svg, header span {\n                vertical-align:middle;\n            }\n            \n" +
"            header span {\n                font-size:9.5pt;\n                color:#9E9E9E;\n                padding-left:5px;\n            }\n            \n" +
"            header span:before {\n                position: relative;\n                display: inline-block;\n                vertical-align:middle;\n                content: url(data:image/svg+xml;base64," +
"PHN2ZyB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHg9IjAiIHk9IjAiIHZpZXdCb3g9IjAgMCAzMTMgNTguMiIgd2lkdGg9IjEwMCI+DQogICAgPHN0eWxlIHR5cGU9InRleHQvY3NzIj4NCiAgICAgICAgcGF0aCwgcG9seWdvbiB7IGZpbGw6IzAwMDsgfQ0KICAgIDwvc3R5bGU+DQogICAgPHBhdGggZD0iTTMxMiwzOGMxLTguNS0zLjItMTYuMy0xMC44LTIwLjJjLTExLjktNS45LTI0LjQtNi4zLTM2LjctMS4xYy0xMC4xLDQuMy0xNC45LDE2LTEwLjUsMjYuMWMyLjIsNS4yLDUuOSw4LjksMTEuMiwxMC44IGMxMi4xLDQuNiwyNCw0LjMsMzUuOC0xLjFjNS4xLTIuMyw4LjctNi4xLDEwLjYtMTEuNGgtMTUuNWMtMS43LDUuNS03LjcsOC43LTEzLjMsN2MtMC41LTAuMi0wLjktMC4zLTEuNC0wLjYgYy0yLjItMS0zLjYtMy4yLTMuNi01LjZ2LTRIMzEyeiBNMjc3LjgsMjUuNmMwLTIuNCwyLTQuMyw0LjQtNC4zYzIuNCwwLDQuNCwyLDQuNCw0LjN2NS41aC04LjhWMjUuNnoiLz4NCiAgICA8cG9seWdvbiBwb2ludHM9IjI0My42LDIgMjA4LjIsMiAyMDguMiwxMC43IDIxNC4zLDEwLjcgMjE0LjMsNDYuMiAyMDguMiw0Ni4yIDIwOC4yLDU0LjkgMjQ5LjgsNTQuOSAyNDkuOCw0Ni4yIDI0My42LDQ2LjIiLz4NCiAgICA8cG9seWdvbiBwb2ludHM9IjEzMi4xLDcuNSAxMjgsLTAuMiAxMTUuMyw2LjMgMTE5LjMsMTQuMSIvPg0KICAgIDxwb2x5Z29uIHBvaW50cz0iMTM3LjEsMTUuMSAxMDIuOSwxNS4xIDEwMi45LDIzLjggMTA5LjEsMjMuOCAxMDkuMSw0Ni4yIDEwMi45LDQ2LjIgMTAyLjksNTQuOSAxNDMuNCw1NC45IDE0My40LDQ2LjIgMTM3LjEsNDYuMiIvPg0KICAgIDxwb2x5Z29uIHBvaW50cz0iNTEuMiwyMi42IDM2LjEsMiAwLjgsMiAwLjgsMTAuNyA3LDEwLjcgNyw0Ni4yIDAuOCw0Ni4yIDAuOCw1NC45IDIzLjIsNTQuOSAyMy4yLDQ2LjIgMTYuOSw0Ni4yIDE2LjksMjMuMiA0MCw1NC45IDYzLDIzLjIgNjMsNDYuMiA1Ni44LDQ2LjIgNTYuOCw1NC45IDk3LjMsNTQuOSA5Ny4zLDQ2LjIgOTEsNDYuMiA5MSwxMC43IDk3LjMsMTAuNyA5Ny4zLDIgNjYuMSwyIi8+DQogICAgPHBhdGggZD0iTTE5NC42LDE3LjhjLTExLjktNS45LTI0LjQtNi4zLTM2LjctMS4xYy0xMC4xLDQuMy0xNC44LDE2LTEwLjUsMjYuMWMyLjIsNS4yLDYsOC45LDExLjMsMTAuOGMxMiw0LjYsMjQsNC4zLDM1LjgtMS4xIGM1LjEtMi4zLDguNi02LjEsMTAuNS0xMS40aC0xNS41Yy0xLjcsNS41LTcuNiw4LjctMTMuMiw3Yy0wLjUtMC4yLTAuOS0wLjMtMS40LTAuNmMtMi4yLTEtMy42LTMuMi0zLjYtNS42di00aDM0LjEgQzIwNi41LDI5LjUsMjAyLjMsMjEuNywxOTQuNiwxNy44eiBNMTgwLjEsMzEuMmgtOC43di01LjVjMC0yLjQsMi00LjMsNC4zLTQuM2MyLjQsMCw0LjMsMiw0LjMsNC4zVjMxLjJ6Ii8+DQo8L3N2Zz4=" +
");\n                width: 100px;\n                margin-right: 7px;\n            }\n            \n            \n" +
"            table.description {\n                width: 100%;\n                margin-bottom: 42px;\n            }\n            \n" +
"            table.description th:first-of-type {\n                width: 215px;\n            }\n            \n" +
"            table.description.small th:first-of-type {\n                width: 160px;\n            }\n            \n" +
"            table.description.no-img th:first-of-type {\n                display:none;\n            }\n            \n" +
"            table.description th {\n                text-align: left;\n                vertical-align: top;\n            }\n            \n" +
"            table.description label {\n                display: inline-block;\n                font-size: 8pt;\n                color: #9E9E9E;\n            }\n            \n" +
"            table.description h1 {\n                font-size:22pt;\n                line-height: 118%;\n                color:#282525;\n                margin:25px 0 10px;\n            }\n            \n" +
"            table.description img {\n                width:200px;\n                height:175px;\n                border-radius:6px;\n                display: block;\n                margin-bottom: 4px;\n            }\n            \n" +
"            table.description.small img {\n                width:150px;\n                height:130px;\n                border-radius:6px;\n                display: block;\n                margin-bottom: 4px;\n            }\n            \n" +
"            table.description span:not(.tag) {\n                vertical-align:middle;\n            }\n            \n" +
"            span.servings:before, span.duration-active:before, span.utensils:before, span.shoppinglist:before, span.settings:before {\n                width: 20px;\n                position: relative;\n                display: inline-block;\n                vertical-align:middle;\n                line-height: 20px;\n            }\n            \n" +
"            span.servings:before {\n                width: 23px;\n                margin-right:9px;\n                content: url(data:image/svg+xml;base64," +
"PHN2ZyB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHg9IjAiIHk9IjAiIHZpZXdCb3g9IjAgMCAxOC45IDIyLjkiIHdpZHRoPSIxOCI+DQogICAgPGVsbGlwc2UgY3g9IjkuNCIgY3k9IjE1LjkiIHJ4PSI4LjUiIHJ5PSI2IiBzdHlsZT0iZmlsbDojZmZmOyBzdHJva2U6IzNCM0IzQjsgc3Ryb2tlLXdpZHRoOiAxLjU7Ii8+DQogICAgPGNpcmNsZSBjeD0iOS40IiBjeT0iNi40IiByPSI1LjUiIHN0eWxlPSJmaWxsOiNmZmY7IHN0cm9rZTojM0IzQjNCOyBzdHJva2Utd2lkdGg6IDEuNTsiLz4NCjwvc3ZnPg==" +
");\n            }\n            \n" +
"            span.duration-active:before {\n                margin-right:9px;\n                width: 20px;\n                margin-bottom: 0;\n                content: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4NCjxzdmcgd2lkdGg9IjIycHgiIGhlaWdodD0iMjJweCIgdmlld0JveD0iMCAwIDIyIDIyIiB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiPg0KICAgIDxnIGlkPSJQYWdlLTEiIHN0cm9rZT0ibm9uZSIgc3Ryb2tlLXdpZHRoPSIxIiBmaWxsPSJub25lIiBmaWxsLXJ1bGU9ImV2ZW5vZGQiPg0KICAgICAgICA8ZyBpZD0icmVjaXBlcy9zY3JlZW5zL3ByaW50L3JlY2lwZS8wMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoLTUxMC4wMDAwMDAsIC00ODEuMDAwMDAwKSI+DQogICAgICAgICAgICA8ZyBpZD0icmVjaXBlcy9lbGVtZW50cy9yZWNpcGVfcHJpbnR2ZXJzaW9uL1BhZ2VfMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMTAzLjAwMDAwMCwgMjYxLjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgIDxnIGlkPSJyZWNpcGVzL2VsZW1lbnRzL2R1cmF0aW9uIiB0cmFuc2Zvcm09InRyYW5zbGF0ZSg0MDUuMDAwMDAwLCAyMjEuMDAwMDAwKSI+DQogICAgICAgICAgICAgICAgICAgIDxnIGlkPSJpY29uIiB0cmFuc2Zvcm09InRyYW5zbGF0ZSgzLjAwMDAwMCwgMC4wMDAwMDApIj4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xMCwxOS41NjUyMTc0IEM0LjcxNzQ3MDA3LDE5LjU2NTIxNzQgMC40MzQ3ODI2MDksMTUuMjgyNTI5OSAwLjQzNDc4MjYwOSwxMCBDMC40MzQ3ODI2MDksNC43MTc0NzAwNyA0LjcxNzQ3MDA3LDAuNDM0NzgyNjA5IDEwLDAuNDM0NzgyNjA5IEMxNS4yODI1Mjk5LDAuNDM0NzgyNjA5IDE5LjU2NTIxNzQsNC43MTc0NzAwNyAxOS41NjUyMTc0LDEwIEMxOS41NjUyMTc0LDE1LjI4MjUyOTkgMTUuMjgyNTI5OSwxOS41NjUyMTc0IDEwLDE5LjU2NTIxNzQgWiIgaWQ9IlN0cm9rZS0xIiBzdHJva2U9IiMwMDAwMDAiIHN0cm9rZS1saW5lY2FwPSJyb3VuZCIgc3Ryb2tlLWxpbmVqb2luPSJyb3VuZCI+PC9wYXRoPg0KICAgICAgICAgICAgICAgICAgICAgICAgPHBvbHlsaW5lIGlkPSJTdHJva2UtMTEiIHN0cm9rZT0iIzAwMDAwMCIgc3Ryb2tlLWxpbmVjYXA9InJvdW5kIiBzdHJva2UtbGluZWpvaW49InJvdW5kIiBwb2ludHM9IjYuMjMyMzQ3ODMgMTAuMDA1MTMwNCA5Ljk5MzIxNzM5IDEwLjAwNTEzMDQgOS45OTMyMTczOSAzLjQzMTIxNzM5Ij48L3BvbHlsaW5lPg0KICAgICAgICAgICAgICAgICAgICAgICAgPHBhdGggZD0iTTMuODM5MzA0MzUsMTAuMDA1MTMwNCBDMy44MzkzMDQzNSwxMC4zOTIwODcgMy41MjUzOTEzLDEwLjcwNiAzLjEzODQzNDc4LDEwLjcwNiBDMi43NTE0NzgyNiwxMC43MDYgMi40Mzc1NjUyMiwxMC4zOTIwODcgMi40Mzc1NjUyMiwxMC4wMDUxMzA0IEMyLjQzNzU2NTIyLDkuNjE4MTczOTEgMi43NTE0NzgyNiw5LjMwNDI2MDg3IDMuMTM4NDM0NzgsOS4zMDQyNjA4NyBDMy41MjUzOTEzLDkuMzA0MjYwODcgMy44MzkzMDQzNSw5LjYxODE3MzkxIDMuODM5MzA0MzUsMTAuMDA1MTMwNCIgaWQ9IkZpbGwtMTMiIGZpbGw9IiMwMDAwMDAiPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xNy41NDI0MzQ4LDEwLjAwNTEzMDQgQzE3LjU0MjQzNDgsMTAuMzkyMDg3IDE3LjIyODUyMTcsMTAuNzA2IDE2Ljg0MTU2NTIsMTAuNzA2IEMxNi40NTQ2MDg3LDEwLjcwNiAxNi4xNDA2OTU3LDEwLjM5MjA4NyAxNi4xNDA2OTU3LDEwLjAwNTEzMDQgQzE2LjE0MDY5NTcsOS42MTgxNzM5MSAxNi40NTQ2MDg3LDkuMzA0MjYwODcgMTYuODQxNTY1Miw5LjMwNDI2MDg3IEMxNy4yMjg1MjE3LDkuMzA0MjYwODcgMTcuNTQyNDM0OCw5LjYxODE3MzkxIDE3LjU0MjQzNDgsMTAuMDA1MTMwNCIgaWQ9IkZpbGwtMTUiIGZpbGw9IiMwMDAwMDAiPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xMC42NzI3ODI2LDE3LjI1MTQ3ODMgQzEwLjY3Mjc4MjYsMTcuNjM4NDM0OCAxMC4zNTg4Njk2LDE3Ljk1MjM0NzggOS45NzE5MTMwNCwxNy45NTIzNDc4IEM5LjU4NDk1NjUyLDE3Ljk1MjM0NzggOS4yNzEwNDM0OCwxNy42Mzg0MzQ4IDkuMjcxMDQzNDgsMTcuMjUxNDc4MyBDOS4yNzEwNDM0OCwxNi44NjQ1MjE3IDkuNTg0OTU2NTIsMTYuNTUwNjA4NyA5Ljk3MTkxMzA0LDE2LjU1MDYwODcgQzEwLjM1ODg2OTYsMTYuNTUwNjA4NyAxMC42NzI3ODI2LDE2Ljg2NDUyMTcgMTAuNjcyNzgyNiwxNy4yNTE0NzgzIiBpZD0iRmlsbC0xNyIgZmlsbD0iIzAwMDAwMCI+PC9wYXRoPg0KICAgICAgICAgICAgICAgICAgICA8L2c+DQogICAgICAgICAgICAgICAgPC9nPg0KICAgICAgICAgICAgPC9nPg0KICAgICAgICA8L2c+DQogICAgPC9nPg0KPC9zdmc+" +
");\n            }\n            \n" +
"            span.utensils:before {\n                margin-right:9px;\n                content: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4NCjxzdmcgd2lkdGg9IjE5cHgiIGhlaWdodD0iMTZweCIgdmlld0JveD0iMCAwIDE5IDE2IiB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiPg0KICAgIDxnIGlkPSJQYWdlLTEiIHN0cm9rZT0ibm9uZSIgc3Ryb2tlLXdpZHRoPSIxIiBmaWxsPSJub25lIiBmaWxsLXJ1bGU9ImV2ZW5vZGQiPg0KICAgICAgICA8ZyBpZD0icmVjaXBlcy9zY3JlZW5zL3ByaW50L3JlY2lwZS8wMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoLTM5OS4wMDAwMDAsIC0xMDU2LjAwMDAwMCkiIHN0cm9rZT0iIzAwMDAwMCIgc3Ryb2tlLXdpZHRoPSIwLjI1IiBmaWxsPSIjMDAwMDAwIj4NCiAgICAgICAgICAgIDxnIGlkPSJyZWNpcGVzL2VsZW1lbnRzL3JlY2lwZV9wcmludHZlcnNpb24vUGFnZV8xIiB0cmFuc2Zvcm09InRyYW5zbGF0ZSgxMDMuMDAwMDAwLCAyNjEuMDAwMDAwKSI+DQogICAgICAgICAgICAgICAgPGcgaWQ9InJlY2lwZXMvZWxlbWVudHMvc3RlcC1ieS1zdGVwL3Rvb2xzLW5lZWRlZC92ZXJzaW9uLTAxIiB0cmFuc2Zvcm09InRyYW5zbGF0ZSgyOTYuMDAwMDAwLCA3OTYuMDAwMDAwKSI+DQogICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xNi41NDYwNzA1LDUuMDU2MTE1MTEgTDE2LjU0NjA3MDUsMy45MDc5MTM2NyBDMTcuMTMwMzUyMywzLjgwNzE5NDI0IDE3LjU4OTQzMDksMy4zMjM3NDEwMSAxNy41ODk0MzA5LDIuNzE5NDI0NDYgQzE3LjU4OTQzMDksMi4wNTQ2NzYyNiAxNy4wMjYwMTYzLDEuNTEwNzkxMzcgMTYuMzM3Mzk4NCwxLjUxMDc5MTM3IEwxMS4zMDg0MDExLDEuNTEwNzkxMzcgQzExLjIwNDA2NSwwLjY2NDc0ODIwMSAxMC40NTI4NDU1LDAgOS41NTU1NTU1NiwwIEM4LjY1ODI2NTU4LDAgNy45MDcwNDYwNywwLjY2NDc0ODIwMSA3LjgwMjcxMDAzLDEuNTEwNzkxMzcgTDIuNzczNzEyNzQsMS41MTA3OTEzNyBDMi4wODUwOTQ4NSwxLjUxMDc5MTM3IDEuNTIxNjgwMjIsMi4wNTQ2NzYyNiAxLjUyMTY4MDIyLDIuNzE5NDI0NDYgQzEuNTIxNjgwMjIsMy4zMjM3NDEwMSAxLjk4MDc1ODgxLDMuODA3MTk0MjQgMi41NjUwNDA2NSwzLjkwNzkxMzY3IEwyLjU2NTA0MDY1LDUuMDU2MTE1MTEgQzEuNjg4NjE3ODksNS4xNTY4MzQ1MyAxLDUuODgyMDE0MzkgMSw2Ljc0ODIwMTQ0IEMxLDcuNjE0Mzg4NDkgMS42ODg2MTc4OSw4LjMzOTU2ODM1IDIuNTY1MDQwNjUsOC40NDAyODc3NyBMMi41NjUwNDA2NSwxMy43OTg1NjEyIEMyLjU2NTA0MDY1LDEzLjkxOTQyNDUgMi42NDg1MDk0OSwxNCAyLjc3MzcxMjc0LDE0IEwxNi4zMzczOTg0LDE0IEMxNi40NjI2MDE2LDE0IDE2LjU0NjA3MDUsMTMuOTE5NDI0NSAxNi41NDYwNzA1LDEzLjc5ODU2MTIgTDE2LjU0NjA3MDUsOC40NDAyODc3NyBDMTcuNDIyNDkzMiw4LjMzOTU2ODM1IDE4LjExMTExMTEsNy42MTQzODg0OSAxOC4xMTExMTExLDYuNzQ4MjAxNDQgQzE4LjExMTExMTEsNS44ODIwMTQzOSAxNy40MjI0OTMyLDUuMTU2ODM0NTMgMTYuNTQ2MDcwNSw1LjA1NjExNTExIEwxNi41NDYwNzA1LDUuMDU2MTE1MTEgWiBNMi41NjUwNDA2NSw4LjAzNzQxMDA3IEMxLjkxODE1NzE4LDcuOTM2NjkwNjUgMS40MTczNDQxNyw3LjM5MjgwNTc2IDEuNDE3MzQ0MTcsNi43NDgyMDE0NCBDMS40MTczNDQxNyw2LjEwMzU5NzEyIDEuOTE4MTU3MTgsNS41NTk3MTIyMyAyLjU2NTA0MDY1LDUuNDU4OTkyODEgTDIuNTY1MDQwNjUsOC4wMzc0MTAwNyBMMi41NjUwNDA2NSw4LjAzNzQxMDA3IFogTTkuNTU1NTU1NTYsMC40MDI4Nzc2OTggQzEwLjIyMzMwNjIsMC40MDI4Nzc2OTggMTAuNzg2NzIwOSwwLjg4NjMzMDkzNSAxMC44OTEwNTY5LDEuNTEwNzkxMzcgTDguMjIwMDU0MiwxLjUxMDc5MTM3IEM4LjMyNDM5MDI0LDAuODg2MzMwOTM1IDguODg3ODA0ODgsMC40MDI4Nzc2OTggOS41NTU1NTU1NiwwLjQwMjg3NzY5OCBMOS41NTU1NTU1NiwwLjQwMjg3NzY5OCBaIE0xNi4xMjg3MjYzLDEzLjU5NzEyMjMgTDIuOTgyMzg0ODIsMTMuNTk3MTIyMyBMMi45ODIzODQ4MiwzLjkyODA1NzU1IEwxNi4xMjg3MjYzLDMuOTI4MDU3NTUgTDE2LjEyODcyNjMsMTMuNTk3MTIyMyBMMTYuMTI4NzI2MywxMy41OTcxMjIzIFogTTE2LjMzNzM5ODQsMy41MjUxNzk4NiBMMi43NzM3MTI3NCwzLjUyNTE3OTg2IEMyLjMxNDYzNDE1LDMuNTI1MTc5ODYgMS45MzkwMjQzOSwzLjE2MjU4OTkzIDEuOTM5MDI0MzksMi43MTk0MjQ0NiBDMS45MzkwMjQzOSwyLjI3NjI1ODk5IDIuMzE0NjM0MTUsMS45MTM2NjkwNiAyLjc3MzcxMjc0LDEuOTEzNjY5MDYgTDE2LjMzNzM5ODQsMS45MTM2NjkwNiBDMTYuNzk2NDc3LDEuOTEzNjY5MDYgMTcuMTcyMDg2NywyLjI3NjI1ODk5IDE3LjE3MjA4NjcsMi43MTk0MjQ0NiBDMTcuMTcyMDg2NywzLjE2MjU4OTkzIDE2Ljc5NjQ3NywzLjUyNTE3OTg2IDE2LjMzNzM5ODQsMy41MjUxNzk4NiBMMTYuMzM3Mzk4NCwzLjUyNTE3OTg2IFogTTE2LjU0NjA3MDUsOC4wMzc0MTAwNyBMMTYuNTQ2MDcwNSw1LjQ1ODk5MjgxIEMxNy4xOTI5NTM5LDUuNTU5NzEyMjMgMTcuNjkzNzY2OSw2LjEwMzU5NzEyIDE3LjY5Mzc2NjksNi43NDgyMDE0NCBDMTcuNjkzNzY2OSw3LjM5MjgwNTc2IDE3LjE5Mjk1MzksNy45MzY2OTA2NSAxNi41NDYwNzA1LDguMDM3NDEwMDcgTDE2LjU0NjA3MDUsOC4wMzc0MTAwNyBaIiBpZD0iU2hhcGUiPjwvcGF0aD4NCiAgICAgICAgICAgICAgICA8L2c+DQogICAgICAgICAgICA8L2c+DQogICAgICAgIDwvZz4NCiAgICA8L2c+DQo8L3N2Zz4=" +
");\n            }\n            \n" +
"            span.settings:before {\n                margin-right:8px;\n                margin-left:1px;\n                content: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4NCjxzdmcgd2lkdGg9IjE3cHgiIGhlaWdodD0iMTdweCIgdmlld0JveD0iMCAwIDE3IDE3IiB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiPg0KICAgIDxkZWZzPg0KICAgICAgICA8cGF0aCBkPSJNMC42MjMwOTU2MDYsMCBDMC4yNzkyNjY5NDYsMCAwLDAuMjc2Nzg1NzE0IDAsMC42MTc1NTk1MjQgTDAsMTYuMzgyNDQwNSBDMCwxNi43MjI0NzAyIDAuMjgwMDE3NjY0LDE3IDAuNjIzMDk1NjA2LDE3IEwxNi4zNzY5MDQ0LDE3IEMxNi43MTkyMzE2LDE3IDE3LDE2LjcyMjQ3MDIgMTcsMTYuMzgyNDQwNSBMMTcsMy40NjY1MTc4NiBMMTcsMC42MTc1NTk1MjQgQzE3LDAuMjc3NTI5NzYyIDE2LjcxOTIzMTYsMCAxNi4zNzY5MDQ0LDAgTDAuNjIzMDk1NjA2LDAgWiIgaWQ9InBhdGgtMSI+PC9wYXRoPg0KICAgICAgICA8bWFzayBpZD0ibWFzay0yIiBtYXNrQ29udGVudFVuaXRzPSJ1c2VyU3BhY2VPblVzZSIgbWFza1VuaXRzPSJvYmplY3RCb3VuZGluZ0JveCIgeD0iMCIgeT0iMCIgd2lkdGg9IjE3IiBoZWlnaHQ9IjE3IiBmaWxsPSJ3aGl0ZSI+DQogICAgICAgICAgICA8dXNlIHhsaW5rOmhyZWY9IiNwYXRoLTEiPjwvdXNlPg0KICAgICAgICA8L21hc2s+DQogICAgPC9kZWZzPg0KICAgIDxnIGlkPSJQYWdlLTEiIHN0cm9rZT0ibm9uZSIgc3Ryb2tlLXdpZHRoPSIxIiBmaWxsPSJub25lIiBmaWxsLXJ1bGU9ImV2ZW5vZGQiPg0KICAgICAgICA8ZyBpZD0icmVjaXBlcy9zY3JlZW5zL3ByaW50L3JlY2lwZS8wMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoLTQwMC4wMDAwMDAsIC0xMTA0LjAwMDAwMCkiIHN0cm9rZT0iIzAwMDAwMCI+DQogICAgICAgICAgICA8ZyBpZD0icmVjaXBlcy9lbGVtZW50cy9yZWNpcGVfcHJpbnR2ZXJzaW9uL1BhZ2VfMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMTAzLjAwMDAwMCwgMjYxLjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgIDxnIGlkPSJyZWNpcGVzL2VsZW1lbnRzL3N0ZXAtYnktc3RlcC90b29scy1uZWVkZWQvdmVyc2lvbi0wMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMjk2LjAwMDAwMCwgNzk2LjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgICAgICA8ZyBpZD0icmVjaXBlcy9hc3NldHMvc2hvb3BpbmdsaXN0IiB0cmFuc2Zvcm09InRyYW5zbGF0ZSgxLjAwMDAwMCwgMjQuMDAwMDAwKSI+DQogICAgICAgICAgICAgICAgICAgICAgICA8ZyBpZD0iaWNfcmVjaXBlX2FwcGxpYW5jZS1zZXR0aW5ncyIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMC4wMDAwMDAsIDIzLjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgICAgICAgICAgICAgIDx1c2UgaWQ9IlBhdGgiIG1hc2s9InVybCgjbWFzay0yKSIgc3Ryb2tlLXdpZHRoPSIxLjQiIHhsaW5rOmhyZWY9IiNwYXRoLTEiPjwvdXNlPg0KICAgICAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xNywzIEwwLDMiIGlkPSJTdHJva2UtMyIgc3Ryb2tlLXdpZHRoPSIwLjciPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDwvZz4NCiAgICAgICAgICAgICAgICAgICAgPC9nPg0KICAgICAgICAgICAgICAgIDwvZz4NCiAgICAgICAgICAgIDwvZz4NCiAgICAgICAgPC9nPg0KICAgIDwvZz4NCjwvc3ZnPg==" +
");\n            }\n            \n" +
"            span.shoppinglist:before {\n                margin-right:9px;\n                content: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4NCjxzdmcgd2lkdGg9IjE4cHgiIGhlaWdodD0iMThweCIgdmlld0JveD0iMCAwIDE4IDE4IiB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiPg0KICAgIDxnIGlkPSJQYWdlLTEiIHN0cm9rZT0ibm9uZSIgc3Ryb2tlLXdpZHRoPSIxIiBmaWxsPSJub25lIiBmaWxsLXJ1bGU9ImV2ZW5vZGQiIHN0cm9rZS1saW5lY2FwPSJyb3VuZCIgc3Ryb2tlLWxpbmVqb2luPSJyb3VuZCI+DQogICAgICAgIDxnIGlkPSJyZWNpcGVzL3NjcmVlbnMvcHJpbnQvcmVjaXBlLzAxIiB0cmFuc2Zvcm09InRyYW5zbGF0ZSgtMzk5LjAwMDAwMCwgLTEwODAuMDAwMDAwKSIgc3Ryb2tlPSIjMTkxOTE5IiBzdHJva2Utd2lkdGg9IjAuNyI+DQogICAgICAgICAgICA8ZyBpZD0icmVjaXBlcy9lbGVtZW50cy9yZWNpcGVfcHJpbnR2ZXJzaW9uL1BhZ2VfMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMTAyLjAwMDAwMCwgMjQ1LjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgIDxnIGlkPSJyZWNpcGVzL2VsZW1lbnRzL3N0ZXAtYnktc3RlcC90b29scy1uZWVkZWQvdmVyc2lvbi0wMSIgdHJhbnNmb3JtPSJ0cmFuc2xhdGUoMjk3LjAwMDAwMCwgODEyLjAwMDAwMCkiPg0KICAgICAgICAgICAgICAgICAgICA8ZyBpZD0ic2hvcHBpbmdsaXN0LWljb24iIHRyYW5zZm9ybT0idHJhbnNsYXRlKDEuMDAwMDAwLCAyNC4wMDAwMDApIj4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik0xLjUxMDYyMDAxLDAgTDE0LjQ4OTM4LDAgQzE1LjMyMDMxOTIsMCAxNiwwLjY0MDM3MDE1NiAxNiwxLjQyNDE3NTgyIEwxNiwxNC41NzU4MjQyIEMxNiwxNS4zNTk2Mjk4IDE1LjMyMDMxOTIsMTYgMTQuNDg5MzgsMTYgTDEuNTEwNjIwMDEsMTYgQzAuNjc5NjgwNzg2LDE2IDAsMTUuMzU5NjI5OCAwLDE0LjU3NTgyNDIgTDAsMS40MjQxNzU4MiBDMCwwLjY0MDM3MDE1NiAwLjY3OTY4MDc4NiwwIDEuNTEwNjIwMDEsMCBMMS41MTA2MjAwMSwwIFoiIGlkPSJTdHJva2UtMSI+PC9wYXRoPg0KICAgICAgICAgICAgICAgICAgICAgICAgPHBhdGggZD0iTTMuMjQ2OTU2NTYsMTAuOTM5NzUxMiBMMy44MjY5NTY1OCwxMC45Mzk3NTEyIEM0LjQ2NDk1NjYsMTAuOTM5NzUxMiA0Ljk4Njk1NjYyLDExLjQ2MTc1MTIgNC45ODY5NTY2MiwxMi4wOTk3NTEyIEw0Ljk4Njk1NjYyLDEyLjY3OTc1MTIgQzQuOTg2OTU2NjIsMTMuMzE3NzUxMiA0LjQ2NDk1NjYsMTMuODM5NzUxMyAzLjgyNjk1NjU4LDEzLjgzOTc1MTMgTDMuMjQ2OTU2NTYsMTMuODM5NzUxMyBDMi42MDg5NTY1NCwxMy44Mzk3NTEzIDIuMDg2OTU2NTIsMTMuMzE3NzUxMiAyLjA4Njk1NjUyLDEyLjY3OTc1MTIgTDIuMDg2OTU2NTIsMTIuMDk5NzUxMiBDMi4wODY5NTY1MiwxMS40NjE3NTEyIDIuNjA4OTU2NTQsMTAuOTM5NzUxMiAzLjI0Njk1NjU2LDEwLjkzOTc1MTIgTDMuMjQ2OTU2NTYsMTAuOTM5NzUxMiBaIiBpZD0iU3Ryb2tlLTMiPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwb2x5bGluZSBpZD0iU3Ryb2tlLTUiIHBvaW50cz0iMi4wODY5NTY1MiAzLjc0OTgzMzMzIDMuMDg0NzY3MjYgNC43Mzk2MTExMSA1LjA4MDM4ODc1IDEuODYiPjwvcG9seWxpbmU+DQogICAgICAgICAgICAgICAgICAgICAgICA8cGF0aCBkPSJNNy42NTIxNzM5MSwzLjUgTDEyLjY0MjIwOTcsMy41IiBpZD0iU3Ryb2tlLTciPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwb2x5bGluZSBpZD0iU3Ryb2tlLTkiIHBvaW50cz0iMi4wODY5NTY1MiA4LjEzOTgzMzMzIDMuMDg0NzY3MjYgOS4xMjk2MTExMSA1LjA4MDM4ODc1IDYuMjUiPjwvcG9seWxpbmU+DQogICAgICAgICAgICAgICAgICAgICAgICA8cGF0aCBkPSJNNy42NTIxNzM5MSw4IEwxMi42NDIyMDk3LDgiIGlkPSJTdHJva2UtMTEiPjwvcGF0aD4NCiAgICAgICAgICAgICAgICAgICAgICAgIDxwYXRoIGQ9Ik03LjY1MjE3MzkxLDEyLjUgTDEyLjY0MjIwOTcsMTIuNSIgaWQ9IlN0cm9rZS0xMyI+PC9wYXRoPg0KICAgICAgICAgICAgICAgICAgICA8L2c+DQogICAgICAgICAgICAgICAgPC9nPg0KICAgICAgICAgICAgPC9nPg0KICAgICAgICA8L2c+DQogICAgPC9nPg0KPC9zdmc+" +
");\n            }\n            \n" +
"            span.utensils, span.shoppinglist, span.settings {\n                padding-bottom: 16px;\n            }\n            \n" +
"            span.duration-active, span.duration-total {\n                font-size: 16px;\n            }\n            \n" +
"            span.duration-total, span.duration {\n                text-indent: 29px;\n                display: inline-block;\n                margin-bottom: 4px;\n            }\n            \n" +
"            span.tag {\n                background-color:");

            
            #line 1772 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                      Write(Model.TagColor);

            
            #line default
            #line hidden
WriteLiteral(" !important;\n                font-size: 8.5pt;\n                letter-spacing: 0.5px;\n                padding: 6px 11px 4px;\n                color:#fff;\n                text-transform: uppercase;\n                border-radius: 4px;\n                display:inline-block;\n            }\n            \n            \n" +
"            section {\n                margin-bottom: 42px;\n                border-bottom:#C4C4C4 solid 1px;\n                padding-bottom:15px;\n            }\n            \n" +
"            section h2 {\n                color:#C4C4C4;\n                text-transform:uppercase;\n                border-bottom:#C4C4C4 solid 1px;\n                margin-bottom:20px;\n                padding-bottom:5px;\n            }\n            \n" +
"            section p {\n                font-size: 10.5pt;\n                line-height: 138%;\n            }\n            \n" +
"            section.ingredients table {\n                width:100%\n            }\n            \n" +
"            section.ingredients table td {\n                vertical-align:top;\n                text-align: left;\n                width: 50%;\n            }\n            \n" +
"            .number_of_ratings {\n                color:#F2AD19;\n                display: inline-block;\n                height: 20px;\n                margin-top: -5px;\n                margin-left: 10px;\n                vertical-align: middle;\n            }\n            \n" +
"            .ic-star-yellow-empty {\n                width:20px;\n                height:20px;\n                display: inline-block;\n                background-image: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiIHN0YW5kYWxvbmU9Im5vIj8+PCFET0NUWVBFIHN2ZyBQVUJMSUMgIi0vL1czQy8vRFREIFNWRyAxLjEvL0VOIiAiaHR0cDovL3d3dy53My5vcmcvR3JhcGhpY3MvU1ZHLzEuMS9EVEQvc3ZnMTEuZHRkIj48c3ZnIHdpZHRoPSIxMDAlIiBoZWlnaHQ9IjEwMCUiIHZpZXdCb3g9IjAgMCAyMCAyMCIgdmVyc2lvbj0iMS4xIiB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHhtbG5zOnhsaW5rPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5L3hsaW5rIiB4bWw6c3BhY2U9InByZXNlcnZlIiBzdHlsZT0iZmlsbC1ydWxlOmV2ZW5vZGQ7Y2xpcC1ydWxlOmV2ZW5vZGQ7Ij4gICAgPGcgaWQ9IlBhdGgiIHRyYW5zZm9ybT0ibWF0cml4KDEuNzE4ODcsMCwwLDEuNzE4ODcsLTAuMzEzMjIxLC0wLjMxMzIyMSkiPiAgICAgICAgPHBhdGggZD0iTTYsMS4wOTFDNS44NTUsMS4wOTEgNS43ODMsMS4xODkgNS43NTIsMS4yNjVMNC41NCw0LjM4MkwxLjMzOSw0LjYyMUMxLjE5NCw0LjYzMSAxLjA5MSw0Ljc2MiAxLjA5MSw0LjkwM0MxLjA5MSw1LjAwMSAxLjEzMiw1LjA4OCAxLjIxNSw1LjE1M0wzLjY0OSw3LjMwM0wyLjg3MywxMC41NTFDMi44MjEsMTAuNzAzIDIuOTI0LDEwLjkwOSAzLjEyMSwxMC45MDlDMy4xOTQsMTAuOTA5IDMuMjU2LDEwLjg3NyAzLjMwOCwxMC44NDRMNiw5LjA5NUw4LjY5MywxMC44NDRDOC43NDUsMTAuODc3IDguODA3LDEwLjkwOSA4Ljg3OSwxMC45MDlDOS4wNzYsMTAuOTA5IDkuMTgsMTAuNzAzIDkuMTI4LDEwLjU1MUw4LjM1MSw3LjMwM0wxMC43ODUsNS4xNTNDMTAuODY4LDUuMDg4IDEwLjkwOSw1LjAwMSAxMC45MDksNC45MDNDMTAuOTA5LDQuNzYyIDEwLjgwNiw0LjYzMSAxMC42NjEsNC42MjFMNy40Niw0LjM4Mkw2LjI1OSwxLjI3NkM2LjIyOCwxLjE4OSA2LjE0NSwxLjA5MSA2LDEuMDkxWiIgc3R5bGU9ImZpbGw6bm9uZTtzdHJva2U6cmdiKDI0MiwxNzMsMjUpO3N0cm9rZS13aWR0aDoxcHg7Ii8+ICAgIDwvZz48L3N2Zz4=" +
");\n            }\n            \n" +
"            .ic-star-yellow-half {\n                width:20px;\n                height:20px;\n                display: inline-block;\n                background-image: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiIHN0YW5kYWxvbmU9Im5vIj8+PCFET0NUWVBFIHN2ZyBQVUJMSUMgIi0vL1czQy8vRFREIFNWRyAxLjEvL0VOIiAiaHR0cDovL3d3dy53My5vcmcvR3JhcGhpY3MvU1ZHLzEuMS9EVEQvc3ZnMTEuZHRkIj48c3ZnIHdpZHRoPSIxMDAlIiBoZWlnaHQ9IjEwMCUiIHZpZXdCb3g9IjAgMCAyMCAyMCIgdmVyc2lvbj0iMS4xIiB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHhtbG5zOnhsaW5rPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5L3hsaW5rIiB4bWw6c3BhY2U9InByZXNlcnZlIiBzdHlsZT0iZmlsbC1ydWxlOmV2ZW5vZGQ7Y2xpcC1ydWxlOmV2ZW5vZGQ7Ij4gICAgPGcgaWQ9IlBhdGgiIHRyYW5zZm9ybT0ibWF0cml4KDEuNzE4ODcsMCwwLDEuNzE4ODcsLTAuMzEzMjIxLC0wLjMxMzIyMSkiPiAgICAgICAgPHBhdGggZD0iTTYsMS4wOTFDNS44NTUsMS4wOTEgNS43ODMsMS4xODkgNS43NTIsMS4yNjVMNC41NCw0LjM4MkwxLjMzOSw0LjYyMUMxLjE5NCw0LjYzMSAxLjA5MSw0Ljc2MiAxLjA5MSw0LjkwM0MxLjA5MSw1LjAwMSAxLjEzMiw1LjA4OCAxLjIxNSw1LjE1M0wzLjY0OSw3LjMwM0wyLjg3MywxMC41NTFDMi44MjEsMTAuNzAzIDIuOTI0LDEwLjkwOSAzLjEyMSwxMC45MDlDMy4xOTQsMTAuOTA5IDMuMjU2LDEwLjg3NyAzLjMwOCwxMC44NDRMNiw5LjA5NUw4LjY5MywxMC44NDRDOC43NDUsMTAuODc3IDguODA3LDEwLjkwOSA4Ljg3OSwxMC45MDlDOS4wNzYsMTAuOTA5IDkuMTgsMTAuNzAzIDkuMTI4LDEwLjU1MUw4LjM1MSw3LjMwM0wxMC43ODUsNS4xNTNDMTAuODY4LDUuMDg4IDEwLjkwOSw1LjAwMSAxMC45MDksNC45MDNDMTAuOTA5LDQuNzYyIDEwLjgwNiw0LjYzMSAxMC42NjEsNC42MjFMNy40Niw0LjM4Mkw2LjI1OSwxLjI3NkM2LjIyOCwxLjE4OSA2LjE0NSwxLjA5MSA2LDEuMDkxWiIgc3R5bGU9ImZpbGw6bm9uZTtzdHJva2U6cmdiKDI0MiwxNzMsMjUpO3N0cm9rZS13aWR0aDoxcHg7Ii8+ICAgIDwvZz4gICAgPGcgaWQ9IlBhdGguLTIiIHRyYW5zZm9ybT0ibWF0cml4KDEuOTQwODgsMCwwLDEuOTQwODgsLTEuNjQ1MjksLTEuOTEzNTcpIj4gICAgICAgIDxwYXRoIGQ9Ik02LDEuOTc5TDYsOS4xODhDNC4yMzYsOS45NTEgMy4zNTYsMTAuMzIxIDMuMzU5LDEwLjI5N0MzLjM2MiwxMC4yNzMgMy41ODgsOS4yODUgNC4wMzksNy4zMzVMMS41OTUsNC44NjdMNC43NTUsNC42ODkiIHN0eWxlPSJmaWxsOnJnYigyNDIsMTczLDI1KTsiLz4gICAgPC9nPjwvc3ZnPg==" +
");\n            }\n            \n" +
"            .ic-star-yellow-fill {\n                width:20px;\n                height:20px;\n                display: inline-block;\n                background-image: url(data:image/svg+xml;base64," +
"PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiIHN0YW5kYWxvbmU9Im5vIj8+PCFET0NUWVBFIHN2ZyBQVUJMSUMgIi0vL1czQy8vRFREIFNWRyAxLjEvL0VOIiAiaHR0cDovL3d3dy53My5vcmcvR3JhcGhpY3MvU1ZHLzEuMS9EVEQvc3ZnMTEuZHRkIj48c3ZnIHdpZHRoPSIxMDAlIiBoZWlnaHQ9IjEwMCUiIHZpZXdCb3g9IjAgMCAyMCAyMCIgdmVyc2lvbj0iMS4xIiB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHhtbG5zOnhsaW5rPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5L3hsaW5rIiB4bWw6c3BhY2U9InByZXNlcnZlIiBzdHlsZT0iZmlsbC1ydWxlOmV2ZW5vZGQ7Y2xpcC1ydWxlOmV2ZW5vZGQ7Ij4gICAgPGcgaWQ9IlBhdGgiIHRyYW5zZm9ybT0ibWF0cml4KDEuNzE4ODcsMCwwLDEuNzE4ODcsLTAuMzEzMjIxLC0wLjMxMzIyMSkiPiAgICAgICAgPHBhdGggZD0iTTYsMS4wOTFDNS44NTUsMS4wOTEgNS43ODMsMS4xODkgNS43NTIsMS4yNjVMNC41NCw0LjM4MkwxLjMzOSw0LjYyMUMxLjE5NCw0LjYzMSAxLjA5MSw0Ljc2MiAxLjA5MSw0LjkwM0MxLjA5MSw1LjAwMSAxLjEzMiw1LjA4OCAxLjIxNSw1LjE1M0wzLjY0OSw3LjMwM0wyLjg3MywxMC41NTFDMi44MjEsMTAuNzAzIDIuOTI0LDEwLjkwOSAzLjEyMSwxMC45MDlDMy4xOTQsMTAuOTA5IDMuMjU2LDEwLjg3NyAzLjMwOCwxMC44NDRMNiw5LjA5NUw4LjY5MywxMC44NDRDOC43NDUsMTAuODc3IDguODA3LDEwLjkwOSA4Ljg3OSwxMC45MDlDOS4wNzYsMTAuOTA5IDkuMTgsMTAuNzAzIDkuMTI4LDEwLjU1MUw4LjM1MSw3LjMwM0wxMC43ODUsNS4xNTNDMTAuODY4LDUuMDg4IDEwLjkwOSw1LjAwMSAxMC45MDksNC45MDNDMTAuOTA5LDQuNzYyIDEwLjgwNiw0LjYzMSAxMC42NjEsNC42MjFMNy40Niw0LjM4Mkw2LjI1OSwxLjI3NkM2LjIyOCwxLjE4OSA2LjE0NSwxLjA5MSA2LDEuMDkxWiIgc3R5bGU9ImZpbGw6cmdiKDI0MiwxNzMsMjUpO3N0cm9rZTpyZ2IoMjQyLDE3MywyNSk7c3Ryb2tlLXdpZHRoOjFweDsiLz4gICAgPC9nPjwvc3ZnPg==" +
");\n            }\n\n" +
"            section.ingredients ul li {\n                list-style-type: none;\n                font-size: 10.5pt;\n                vertical-align:middle;\n                line-height: 200%;\n            }\n            \n            \n" +
"            .ingredients ul li:before {\n                content: \"\";\n                margin: -2px 12px 0 0;\n                width: 18px;\n                height:18px;\n                border-radius: 4px;\n                border:1px solid #444A4D;\n                position: relative;\n                display: inline-block;\n                vertical-align:middle;\n            }\n            \n" +
"            .ingredients .checkedHidden {\n                display: none;\n            }\n\n" +
"            section.ingredients ul li.checked:before {\n                content: url(data:image/svg+xml;base64," +
"PHN2ZyB2ZXJzaW9uPSIxLjEiIHhtbG5zPSJodHRwOi8vd3d3LnczLm9yZy8yMDAwL3N2ZyIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHg9IjAiIHk9IjAiIHZpZXdCb3g9IjAgMCAxNSAxNSI+DQogICAgPHBvbHlsaW5lIGNsYXNzPSJzdDAiIHBvaW50cz0iMyw4LjIgNiwxMS41IDEyLDMuNSIgc3R5bGU9ImZpbGw6bm9uZTtzdHJva2U6I2ZmZjsiLz4NCjwvc3ZnPg==" +
");\n                background-color:#F2AD19 !important;\n                border-color:#F2AD19;\n            }\n            \n" +
"            .ingredients.nocheckmark ul li:before {\n                content: \"\";\n                margin: 0;\n                width: 0px;\n                height: 0px;\n                border-radius: 0px;\n                border:0px solid #444A4D;\n                position: relative;\n                display: inline-block;\n                vertical-align:middle;\n            }\n            \n" +
"            .ingredients.nocheckmark ul li {\n                list-style-type: none;\n            }\n            \n" +
"            section.last {\n                page-break-after: auto;\n                padding-bottom: 0px;\n                margin-bottom: 0px;\n            }\n            \n" +
"            table.step {\n                width: 100%;\n                margin-bottom: 22px;\n            }\n            \n" +
"            table.step span {\n                line-height: 200%;\n            }\n            \n" +
"            table.step:last-of-type {\n                margin-bottom: 26px;\n            }\n            \n" +
"            table.step th:first-of-type {\n                width: 215px;\n            }\n            \n" +
"            table.step.no-img th:first-of-type {\n                display:none;\n            }\n            \n" +
"            table.step th {\n                text-align: left;\n                vertical-align: top;\n            }\n            \n" +
"            table.step label {\n                display: inline-block;\n                font-size: 8pt;\n                color: #9E9E9E;\n            }\n            \n" +
"            table.step h1 {\n                font-size:12pt;\n                line-height: 118%;\n                color:#282525;\n                margin:2px 0 10px;\n                font-weight: bold;\n            }\n            \n" +
"            .step p {\n                margin-bottom: 10px;\n            }\n            \n" +
"            .step {\n                page-break-inside: avoid;\n            }\n            \n" +
"            table.step img {\n                width:200px;\n                height:175px;\n                border-radius:6px;\n                display: block;\n                margin-bottom: 4px;\n            }\n            \n" +
"            table.step span:not(.tag) {\n                vertical-align:middle;\n            }\n            </style>\n            </head>\n    <body>\n        <header>\n            <span>&#124;&nbsp;&nbsp;");

            
            #line 2102 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
              Write(Model.Header);

            
            #line default
            #line hidden
WriteLiteral("</span>\n        </header>\n        <!-- first sections -->\n        <" +
"table");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.HasImage ? "description" : "description no-img", false) });

WriteLiteral("><!-- class=\"no-img\" -->\n            <tr>\n                <th>\n                    <img");

WriteAttribute("src", " src=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.RecipeImage, false) });

WriteLiteral(">\n                        <label>Copyright by (");

            
            #line 2109 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                          Write(Model.Creator);

            
            #line default
            #line hidden
WriteLiteral(")</label>\n                        </th>\n                <th>\n     " +
"               <span");

WriteLiteral(" class=\"tag\"");

WriteAttribute("style", " style=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", "background-color:", true),
            Tuple.Create<string, object, bool>("", Model.TagColor, false) });

WriteLiteral(">");

            
            #line 2112 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                                          Write(Model.TagTitle);

            
            #line default
            #line hidden
WriteLiteral("</span>\n                    <h1>");

            
            #line 2113 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                   Write(Model.RecipeTitle);

            
            #line default
            #line hidden
WriteLiteral("</h1>\n                    <div");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.HasActiveDuration ? "" : "hide", false) });

WriteLiteral(">\n                        <span");

WriteLiteral(" class=\"duration-active\"");

WriteLiteral(">");

            
            #line 2115 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                       Write(Model.ActiveDuration);

            
            #line default
            #line hidden
WriteLiteral("</span><br>\n                    </div>\n                    <div");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.HasDuration ? "" : "hide", false) });

WriteLiteral(">\n                            <span");

WriteLiteral(" class=\"duration-total\"");

WriteLiteral(">");

            
            #line 2118 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                             Write(Model.Duration);

            
            #line default
            #line hidden
WriteLiteral("</span><br>\n                    </div>\n                    <span");

WriteLiteral(" class=\"servings\"");

WriteLiteral(">");

            
            #line 2120 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                          Write(Model.Servings);

            
            #line default
            #line hidden
WriteLiteral("</span><br />\n                    <span");

WriteLiteral(" class=\"ratings\"");

WriteLiteral(">\n");

            
            #line 2122 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                         if (Model.Rating.Average < 1)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2127 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 1 && Model.Rating.Average < 1.5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2132 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 1.5 && Model.Rating.Average < 2)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-half\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2137 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 2 && Model.Rating.Average < 2.5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2142 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 2.5 && Model.Rating.Average < 3)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-half\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2147 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 3 && Model.Rating.Average < 3.5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2152 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 3.5 && Model.Rating.Average < 4)
                        {


            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-half\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2158 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 4 && Model.Rating.Average < 4.5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2163 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 4.5 && Model.Rating.Average < 5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-half\"");

WriteLiteral("></div>\n");

            
            #line 2168 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else if (Model.Rating.Average >= 5)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-fill\"");

WriteLiteral("></div>\n");

            
            #line 2173 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

WriteLiteral("                        <div");

WriteLiteral(" class=\"ic-star-yellow-empty\"");

WriteLiteral("></div>\n");

            
            #line 2180 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" class=\"number_of_ratings\"");

WriteLiteral(">(");

            
            #line 2181 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                          Write(Model.Rating.TotalCount);

            
            #line default
            #line hidden
WriteLiteral(")</div>\n                    </span>\n                </th>\n            </" +
"tr>\n        </table>\n        <section");

WriteLiteral(" class=\"ingredients nocheckmark\"");

WriteLiteral("><!-- TODO add check for checkmarks in recipeforhtml model -->\n            <h" +
"2>");

            
            #line 2187 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
       Write(Model.IngredientsTitle);

            
            #line default
            #line hidden
WriteLiteral("</h2>\n            <table>\n                <tr>\n                    <t" +
"d>\n                        <ul>\n");

            
            #line 2190 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                             foreach (string ingred1 in Model.FirstIngredients)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>");

            
            #line 2192 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                               Write(ingred1);

            
            #line default
            #line hidden
WriteLiteral("</li>\n");

            
            #line 2193 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </ul>\n                    </td>\n                    " +
"<td>\n                        <ul>\n");

            
            #line 2196 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                             foreach (string ingred2 in Model.SecondIngredients)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>");

            
            #line 2198 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                               Write(ingred2);

            
            #line default
            #line hidden
WriteLiteral("</li>\n");

            
            #line 2199 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </ul>\n                    </td>\n                </" +
"tr>\n            </table>\n        </section>\n        <section");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.HasUtensils ? "utensils" : "hide", false) });

WriteLiteral(">\n            <h2>");

            
            #line 2204 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
           Write(Model.UtensilsTitle);

            
            #line default
            #line hidden
WriteLiteral("</h2>\n            <p>");

            
            #line 2205 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
          Write(Model.Utensils);

            
            #line default
            #line hidden
WriteLiteral("</p>\n        </section>\n        <section");

WriteLiteral(" class=\"instructions last\"");

WriteLiteral(">\n            <h2>");

            
            #line 2207 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
           Write(Model.FormulationStepsTitle);

            
            #line default
            #line hidden
WriteLiteral("</h2>\n");

            
            #line 2208 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
             foreach (FormulationStepHtml step in Model.FormulationSteps)
            {

            
            #line default
            #line hidden
WriteLiteral("                <table");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", step.HasImage ? "step" : "step no-img", false) });

WriteLiteral(">\n                    <tr>\n                        <th>\n             " +
"               <img");

WriteAttribute("src", " src=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", step.Image, false) });

WriteLiteral(">\n                                <label>");

            
            #line 2212 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                  Write(step.Creator);

            
            #line default
            #line hidden
WriteLiteral("</label>\n                        </th>\n                        <th>\n        " +
"                    <h1>");

            
            #line 2214 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                           Write(step.Step);

            
            #line default
            #line hidden
WriteLiteral("</h1>\n                            <p>");

            
            #line 2215 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                          Write(step.Instructions);

            
            #line default
            #line hidden
WriteLiteral("</p>\n                            <span");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", step.HasUtensils ? "utensils" : "hide", false) });

WriteLiteral(">");

            
            #line 2216 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                                Write(step.Utensils);

            
            #line default
            #line hidden
WriteLiteral("</span><br>\n                            <span");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", step.HasIngredients ? "shoppinglist" : "hide", false) });

WriteLiteral(">");

            
            #line 2217 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                                      Write(step.Ingredients);

            
            #line default
            #line hidden
WriteLiteral("</span><br>\n                            <span");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", step.HasSettings ? "settings" : "hide", false) });

WriteLiteral(">");

            
            #line 2218 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
                                                                Write(step.Settings);

            
            #line default
            #line hidden
WriteLiteral("</span><br>\n                        </th>\n                    </tr>\n       " +
"         </table>\n");

            
            #line 2222 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\t\t</section>\n        <section");

WriteAttribute("class", " class=\"", "\"", new Tuple<string, object, bool>[] {
            Tuple.Create<string, object, bool>("", Model.HasRecommendations ? "recommendations" : "hide", false) });

WriteLiteral("><!-- class=\"hide\" -->\n            <h2>");

            
            #line 2225 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
           Write(Model.RecommendationsTitle);

            
            #line default
            #line hidden
WriteLiteral("</h2>\n            <p>");

            
            #line 2226 "..\Project\Torrito.Applications\Recipes\HtmlTemplates\RecipeTemplate.cshtml"
          Write(Model.Recommendations);

            
            #line default
            #line hidden
WriteLiteral("</p>\n        </section>\n    </body>\n</html>\n");

        }
    }
}
#pragma warning restore 1591
