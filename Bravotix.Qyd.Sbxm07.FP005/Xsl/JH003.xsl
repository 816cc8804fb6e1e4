<?xml version="1.0" encoding="utf-8"?>
<!-- 海关稽核结果（JH003 回执）的显示样式：FormFP005 loads it from Xsl/ beside the program. Plain form:
     the receipt's elements as a table of names and values, its repeated rows one table row each. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="utf-8"/>
	<xsl:template match="/">
		<html>
			<body>
				<h3>海关稽核结果</h3>
				<table border="1" cellspacing="0" cellpadding="2">
					<xsl:apply-templates select="/*/*"/>
				</table>
			</body>
		</html>
	</xsl:template>
	<xsl:template match="*[*]">
		<tr><th colspan="2" align="left"><xsl:value-of select="name()"/></th></tr>
		<xsl:apply-templates select="*"/>
	</xsl:template>
	<xsl:template match="*">
		<tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr>
	</xsl:template>
</xsl:stylesheet>
