<?xml version="1.0" encoding="utf-8"?>
<!--
	申报表摘要（签名与验签用，SbxmBase.GetXsl）：every text value of the declaration under its
	element name, in document order, leaving out the signature (CASign) so that a declaration gives
	the same abstract before and after it is signed.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="xml" indent="yes" />
	<xsl:template match="/*">
		<Abstract>
			<xsl:for-each select="*[name() != 'CASign']//text()[normalize-space(.) != '']">
				<xsl:value-of select="name(..)" />
				<xsl:text>=</xsl:text>
				<xsl:value-of select="normalize-space(.)" />
				<xsl:text>;</xsl:text>
			</xsl:for-each>
		</Abstract>
	</xsl:template>
</xsl:stylesheet>
